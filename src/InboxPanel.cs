/*
 * Builds one scroll-list row per entry in messagesList from MessageItemPrefab, hands each row its
 * message, then resets the scroll view and asks the grid to lay the rows out. A static Instance,
 * assigned in Start, exposes the panel so RepositionGrid can be reached from elsewhere.
 */
using UnityEngine;
using System.Collections.Generic;

public class InboxPanel : BaseMenu
{

		private static InboxPanel instance;
    public GameObject MessageItemPrefab;
    public GameObject MessageWindowObject;
    public GameObject MessageGridObject;
    public GameObject MessageBackgroundObject;
    List<Message> messagesList = new List<Message>();

    public static InboxPanel Instance
    {
        get { return instance; }
        set { instance = value; }
    }

    void Start()
    {
				// Instance stays null until this panel's first Start has run.
				instance = this;
		}


    public void RepositionGrid()
    {
        // repositionNow makes UIGrid lay out its children on its next update rather than at once.
        MessageGridObject.GetComponent<UIGrid>().repositionNow = true;
    }

    // Update is called once per frame
    void Update()
    {

    }

    void populateMessagesList()
    {

        // An empty list creates no rows, but the scroll reset and grid layout below still run.
        for (int i = 0; i < messagesList.Count; i++)
        {
            if (MessageItemPrefab != null)
            {
                GameObject msgItem = (GameObject)Instantiate(MessageItemPrefab);
                if (msgItem != null)
                {
                    // The layout components are pointed at the background and scroll view here but
                    // stay disabled until the row is parented and filled further down.
                    msgItem.GetComponent<UIStretch>().container = MessageBackgroundObject;
                    msgItem.GetComponent<UIDragScrollView>().scrollView = MessageWindowObject.GetComponent<UIScrollView>();
                    msgItem.GetComponent<UIAnchor>().container = MessageBackgroundObject;

                    msgItem.transform.parent = MessageGridObject.transform;
                    // Reparenting keeps the world scale, so local scale is set back to one to
                    // match the grid's space.
                    msgItem.transform.localScale = Vector3.one;

                    MessageItem itemScript = msgItem.GetComponent<MessageItem>();
                    itemScript.initMessage(messagesList[i]);
                    msgItem.GetComponent<UIStretch>().enabled = true;
                    msgItem.GetComponent<UIDragScrollView>().enabled = true;
                    msgItem.GetComponent<UIAnchor>().enabled = true;
                }

            }
        }

        // Scroll position is reset before the grid repositions on its next update, so the list
        // starts at the top.
        MessageWindowObject.GetComponent<UIScrollView>().ResetPosition();
        MessageGridObject.GetComponent<UIGrid>().repositionNow = true;
        MessageGridObject.GetComponent<UIAnchor>().enabled = true;
    }

}
