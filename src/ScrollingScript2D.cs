using UnityEngine;
using System.Collections.Generic;
using System.Linq;


/// <summary>
/// Moves the child parts every frame. When looping, the part that has passed the camera is moved
/// behind the last part.
/// </summary>
public class ScrollingScript2D : MonoBehaviour {

	/// <summary>
	/// Spacing between parts. It is added to the last part's position when a part is recycled, and
	/// it also shifts the camera test.
	/// </summary>
	public Vector2 offset;
	public Vector2 speed = new Vector2(10, 10);
	public Vector2 direction = new Vector2(-1, 0);
	public bool isLinkedToCamera = false;
	public bool isLooping = false;
	public bool shouldSpawnObstacle = false;





	public enum ScrollDirection
	{
		Left,
		Right,
		Up,
		Down
	}

	public ScrollDirection scrollDirection = ScrollDirection.Down;

	/// <summary>
	/// Filled in Awake. It is kept ordered so the first entry is the next part to leave and the
	/// last entry is the furthest behind.
	/// </summary>
	private List<Transform> backgroundPart;

	void Awake()
	{

		{
			//Get all the children
			backgroundPart = new List<Transform>();
			for (int i = 0; i < transform.childCount; i++)
			{
				Transform child = transform.GetChild(i);

				backgroundPart.Add(child);
			}

			if (scrollDirection == ScrollDirection.Down||scrollDirection == ScrollDirection.Up)
			{
				// Ascending y puts the lowest part first, which is the one that leaves first when
				// scrolling down; Up reverses the order below.
				backgroundPart = backgroundPart.OrderBy(
                t => t.position.y
                ).ToList();
			}
			if (scrollDirection == ScrollDirection.Left||scrollDirection == ScrollDirection.Right)
			{
				backgroundPart = backgroundPart.OrderBy(
                t => t.position.x
                ).ToList();
			}
			// Scrolling up or right, the highest or rightmost part leaves first.
			if (scrollDirection == ScrollDirection.Up||scrollDirection == ScrollDirection.Right)
			{
				backgroundPart.Reverse();
			}

			if (scrollDirection == ScrollDirection.Down)
			{
				// Awake runs once, so the speed set for Down or Left is a magnitude that is
				// negated a single time. Movement is speed times direction, e.g. speed.y 10 and
				// direction.y 1 move -10 units per second.
				speed.y = -1 * speed.y;
			}
			if (scrollDirection == ScrollDirection.Left)
			{
				speed.x = -1 * speed.x;
			}
		}
	}

	void Update()
	{

		//Get the current movement;
		
			Vector3 movement = new Vector3(
			speed.x * direction.x,
			speed.y * direction.y,
			0);
			
			movement *= Time.deltaTime;
			//Apply the movement;
			if (backgroundPart != null)
			{
				for (int i = 0; i < backgroundPart.Count; i++)
				{
					backgroundPart[i].transform.Translate(movement);
				}
			}
			
			if (isLinkedToCamera)
			{
				Camera.main.transform.Translate(movement);
			}
			
			//Move the first part ot the end if it is invisible
			if (isLooping)
			{
				
				Transform firstChild = backgroundPart.FirstOrDefault();
				if (firstChild != null)
				{
					float currentX = offset.x;
					float currentY = offset.y;
					bool isTransport = false;
					if (scrollDirection == ScrollDirection.Down)
					{
						// With offset.y 10 and the camera at y 0, a part at y -10.5 gives -0.5,
						// which is below 0, so the part is recycled.
						if (firstChild.position.y + currentY < Camera.main.transform.position.y)
						{
							isTransport = true;
						}
					}
					else if (scrollDirection == ScrollDirection.Up)
					{
						// Up and Right negate the offset, so both the test and the new position
						// run the other way.
						currentY = -currentY;
						if (firstChild.position.y + currentY > Camera.main.transform.position.y)
						{
							isTransport = true;
						}
					}
					else if (scrollDirection == ScrollDirection.Left)
					{
						if (firstChild.position.x + currentX < Camera.main.transform.position.x)
						{
							isTransport = true;
						}
					}
					else if (scrollDirection == ScrollDirection.Right)
					{
						currentX = -currentX;
						if (firstChild.position.x + currentX > Camera.main.transform.position.x)
						{
							isTransport = true;
						}
					}
					if (isTransport)
					{
						Transform lastChild = backgroundPart.LastOrDefault();
						Vector3 lastChildPosition = lastChild.transform.position;
						// With the last part at y 20 and offset.y 10, the recycled part moves to y
						// 30. Its own z is kept.
						Vector3 newPosition = new Vector3(lastChildPosition.x + currentX,
						                                  lastChildPosition.y + currentY,
						                                  0);
						firstChild.position = new Vector3 (newPosition.x, newPosition.y, firstChild.position.z);
						// Moving the part to the end of the list keeps the list order matching the
						// positions.
						backgroundPart.Remove(firstChild);
						backgroundPart.Add(firstChild);
						isTransport = false;
					}
				}
			}
	}

    public void SetSpawnFlag(bool flag)
    {
        this.shouldSpawnObstacle = flag;
    }
}
