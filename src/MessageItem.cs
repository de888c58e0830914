using UnityEngine;

/// <summary>
/// An inbox tile, given its message when the inbox lists it.
/// </summary>
public class MessageItem : MonoBehaviour
{
    public Message message;

    public void initMessage(Message inboxMessage)
    {
        message = inboxMessage;
    }
}
