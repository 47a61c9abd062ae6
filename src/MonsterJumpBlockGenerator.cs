/*
 * Lays a two-lane track ahead of the player. While this spawner is within 20 units of Player, it
 * builds one randomly chosen pattern per frame: a turn tile, a row with one obstacle, a short run
 * of alternating obstacle rows, or a free row. After each row, the new left and right tiles go to
 * Player through the AddLeftTile and AddRightTile messages, and the spawner steps on to the next
 * row. isHorizontal selects the lane offsets and step direction and flips on each turn tile.
 * countBlock counts rows; it raises the gem tier and places the best-score marker on the row
 * matching the saved best.
 */
using UnityEngine;

public class MonsterJumpBlockGenerator : MonoBehaviour {

	public GameObject NormalBlock;
	public GameObject Obstacle1Block;
	public GameObject SwitchDeadBlock;
	public GameObject SwitchMainBlock;
	public GameObject LBridge;
	public GameObject RBridge;
	public GameObject ToHorizontalBlock;
	public GameObject ToVerticalBlock;
	public GameObject Gem1;
	public GameObject Gem2;
	public GameObject Gem3;
	
	public GameObject BestScoreBlock;
	
	public GameObject Player;
	
	public bool isHorizontal;
	
	/// <summary>
	/// Gem tier from 1 to 3, used by GenerateGem to pick Gem1, Gem2 or Gem3.
	/// </summary>
	int levelGem;
	/// <summary>
	/// Rows built so far, starting at 3; GemLevelUp raises it and CreatBestScoreBlock compares it
	/// with BestWalkPoint.
	/// </summary>
	int countBlock;
	
	int BestWalkPoint;
	// Use this for initialization
	void Start ()
	{
		levelGem = 1;
		countBlock = 3;
		
		// PlayerPrefs.GetInt returns 0 for a missing key, so with no saved best BestWalkPoint is 0
		// and no marker is placed.
		BestWalkPoint = PlayerPrefs.GetInt("BestScore");
	}
	
	// Update is called once per frame
	void Update () {
	
		GenerateBlock();
	}
	
	
	/// <summary>
	/// Gives the block a 3% chance (draws 0, 1 or 2 out of 0 to 99) of a gem of the current tier.
	/// The gem sits 0.702 above the block and is parented to it, so it moves and is destroyed with
	/// the block.
	/// </summary>
	void GenerateGem(GameObject block)
	{
		
		int tempRandom = Random.Range(0,100);
		
		if(tempRandom < 3)
		{
			if(levelGem == 1)
			{
				GameObject tempGem = (GameObject)Instantiate(Gem1, block.transform.position+new Vector3(0,0.702f,0), Gem1.transform.rotation);
				
				tempGem.transform.parent = block.transform;
			}else if(levelGem == 2)
			{
				GameObject tempGem = (GameObject)Instantiate(Gem2, block.transform.position+new Vector3(0,0.702f,0), Gem2.transform.rotation);
				
				tempGem.transform.parent = block.transform;
			}else if(levelGem == 3)
			{
				GameObject tempGem = (GameObject)Instantiate(Gem3, block.transform.position+new Vector3(0,0.702f,0), Gem3.transform.rotation);
				
				tempGem.transform.parent = block.transform;
			}
		}
		
	}
	
	/// <summary>
	/// Counts one built row; each multiple of 100 raises the tier. From the start value 3, the
	/// count reaches 100 after 97 rows (tier 2) and 200 after 197 rows (tier 3). Later multiples
	/// leave the tier capped at 3.
	/// </summary>
	void GemLevelUp()
	{
		countBlock++;
		
		if((countBlock % 100) == 0)
		{
			levelGem++;
			
			if(levelGem > 3)
			{
				levelGem = 3;
			}
		}
	}
	
	
	/// <summary>
	/// Puts the marker 0.38 above the block when the row count equals the saved best. Callers check
	/// this before GemLevelUp, so the count used is the one before this row is added.
	/// </summary>
	void CreatBestScoreBlock(GameObject block)
	{
		
		if(BestWalkPoint != 0)
		{
			if(countBlock == BestWalkPoint)
			{
				GameObject tempBestScoreBlock = (GameObject)Instantiate(BestScoreBlock, block.transform.position+new Vector3(0,0.38f,0), BestScoreBlock.transform.rotation);
				
				tempBestScoreBlock.transform.parent = block.transform;
			}
		}
	}
	
	/// <summary>
	/// Builds at most one pattern per call and only within 20 units of Player, so the track keeps
	/// growing about that far ahead. tempR from 0 to 99 picks the pattern by the cumulative limits
	/// 5, 50 and 60.
	/// </summary>
	void GenerateBlock()
	{
		
		
		if(Vector3.Distance(this.transform.position,Player.transform.position) < 20)
		{
			if(isHorizontal == false)
			{
				// Vertical layout: the left tile sits 1.02 ahead on z of the right tile at the
				// spawner, and each row moves the spawner 1.02 toward -x.
				int tempR = Random.Range(0,100);
				
				if(tempR < 5) //  Generate Horizontal  5%
				{
					
					// The single turn tile sits diagonally between the lanes and is sent as both
					// the left and the right tile. The spawner then shifts 1.02 toward -z to line
					// up the horizontal lanes.
					GameObject newBlock = (GameObject)Instantiate(ToHorizontalBlock, this.transform.position+new Vector3(-0.51f,0.0f,0.51f), ToHorizontalBlock.transform.rotation);
					
					Player.SendMessage("AddLeftTile",newBlock);
					Player.SendMessage("AddRightTile",newBlock);
					this.transform.position += new Vector3(0,0,-1.02f);
					
					// Horizonatl
					isHorizontal = true;
					CreatBestScoreBlock(newBlock);
					
					GemLevelUp();
					
				}
				else if(tempR < 50) // 45 %
				{
					// tempX picks the obstacle lane (0 puts it on the right tile, 1 on the left).
					// Only the free tile gets the gem and marker checks.
					int tempX = Random.Range(0,2);
					GameObject newBlock1 = null;
					GameObject newBlock2 = null;
					
					if(tempX == 0)
					{
						 newBlock1 = (GameObject)Instantiate(NormalBlock, this.transform.position+new Vector3(0,0,1.02f), NormalBlock.transform.rotation);
						 newBlock2 = (GameObject)Instantiate(Obstacle1Block, this.transform.position, Obstacle1Block.transform.rotation);
						
						GenerateGem(newBlock1);
						CreatBestScoreBlock(newBlock1);
						
					}else
					{
						 newBlock1 = (GameObject)Instantiate(Obstacle1Block, this.transform.position+new Vector3(0,0,1.02f), Obstacle1Block.transform.rotation);
						 newBlock2 = (GameObject)Instantiate(NormalBlock, this.transform.position, NormalBlock.transform.rotation);
						
						
						GenerateGem(newBlock2);
						CreatBestScoreBlock(newBlock2);
					}
					
					GemLevelUp();
					
					Player.SendMessage("AddLeftTile",newBlock1);
					Player.SendMessage("AddRightTile",newBlock2);
					this.transform.position += new Vector3(-1.02f,0,0);
					
				}
				else if(tempR < 60) // 10 %
				{
					
					// Builds tempNum minus tempY rows, from 0 to 4. For example, tempY 1 and
					// tempNum 4 give i = 1, 2, 3. When tempNum is not above tempY, nothing is
					// built and the spawner stays put, so a later frame draws again.
					int tempY = Random.Range(0,2);
					int tempNum = Random.Range(0,5);
					GameObject newBlock1 = null;
					GameObject newBlock2 = null;
					for(int i=tempY;i<tempNum;++i)
					{
						
						// Even i puts the obstacle on the right tile and odd i on the left, so
						// consecutive rows alternate lanes.
						if(i%2==0)
						{
							newBlock1 = (GameObject)Instantiate(NormalBlock, this.transform.position+new Vector3(0,0,1.02f), NormalBlock.transform.rotation);
						    newBlock2 = (GameObject)Instantiate(Obstacle1Block, this.transform.position, Obstacle1Block.transform.rotation);
							
							GenerateGem(newBlock1);
						CreatBestScoreBlock(newBlock1);
						}
						else
						{
							newBlock1 = (GameObject)Instantiate(Obstacle1Block, this.transform.position+new Vector3(0,0,1.02f), Obstacle1Block.transform.rotation);
						    newBlock2 = (GameObject)Instantiate(NormalBlock, this.transform.position, NormalBlock.transform.rotation);
							
							
							GenerateGem(newBlock2);
						CreatBestScoreBlock(newBlock2);
						}
						
						GemLevelUp();
						
						Player.SendMessage("AddLeftTile",newBlock1);
					    Player.SendMessage("AddRightTile",newBlock2);
					    this.transform.position += new Vector3(-1.02f,0,0);
						
						
					}
					
				}
				else if(tempR < 100) // 40 %
				{
					// Both tiles are free, and each gets its own gem and marker check. When the
					// count matches, both tiles carry a marker.
					GameObject newBlock1 = (GameObject)Instantiate(NormalBlock, this.transform.position+new Vector3(0,0,1.02f), NormalBlock.transform.rotation);
					GameObject newBlock2 = (GameObject)Instantiate(NormalBlock, this.transform.position, NormalBlock.transform.rotation);
					
					// This row has no obstacle, and it gets one gem check per tile.
					GenerateGem(newBlock1);
					GenerateGem(newBlock2);
					
					Player.SendMessage("AddLeftTile",newBlock1);
				    Player.SendMessage("AddRightTile",newBlock2);
				    this.transform.position += new Vector3(-1.02f,0,0); 
					
					CreatBestScoreBlock(newBlock1);
					
					CreatBestScoreBlock(newBlock2);
					
					GemLevelUp();
					
				}
			}
			else
			{
				// Horizontal layout: the left tile is at the spawner and the right tile 1.02
				// toward -x. Tiles are turned to (270, 180, 0), and each row moves the spawner
				// 1.02 toward -z.
				int tempR = Random.Range(0,100);
				
				if(tempR < 5)
				{
				
					// The turn tile leads back to the vertical layout. The spawner moves 2.04
					// toward -x and 1.02 toward -z so the next row starts on the new axis.
					GameObject newBlock = (GameObject)Instantiate(ToVerticalBlock, this.transform.position+new Vector3(-0.51f,0,-0.51f), ToVerticalBlock.transform.rotation);
					
					Player.SendMessage("AddLeftTile",newBlock);
					Player.SendMessage("AddRightTile",newBlock);
					this.transform.position += new Vector3(-2.04f,0,-1.02f);
					
					// Vertical
					isHorizontal = false;
					
					CreatBestScoreBlock(newBlock);
					GemLevelUp();
					
				}
				else if(tempR < 50)
				{
					int tempX = Random.Range(0,2);
					GameObject newBlock1 = null;
					GameObject newBlock2 = null;
					if(tempX == 0)
					{
						 newBlock1 = (GameObject)Instantiate(NormalBlock, this.transform.position, NormalBlock.transform.rotation);
						 newBlock2 = (GameObject)Instantiate(Obstacle1Block, this.transform.position+new Vector3(-1.02f, 0f, 0f), Obstacle1Block.transform.rotation);
						
						GenerateGem(newBlock1);
						CreatBestScoreBlock(newBlock1);
						
					}else
					{
						 newBlock1 = (GameObject)Instantiate(Obstacle1Block, this.transform.position, Obstacle1Block.transform.rotation);
						 newBlock2 = (GameObject)Instantiate(NormalBlock, this.transform.position + new Vector3(-1.02f, 0f, 0f), NormalBlock.transform.rotation);
						
						
						GenerateGem(newBlock2);
						CreatBestScoreBlock(newBlock2);
					}
					
					GemLevelUp();
					
					newBlock1.transform.eulerAngles = new Vector3(270,180, 0);
					newBlock2.transform.eulerAngles = new Vector3(270,180, 0);
					
					Player.SendMessage("AddLeftTile",newBlock1);
					Player.SendMessage("AddRightTile",newBlock2);
					this.transform.position += new Vector3(0,0, -1.02f);
					
				}
				else if(tempR < 60)
				{
					
					int tempY = Random.Range(0,2);
					int tempNum = Random.Range(0,5);
					GameObject newBlock1 = null;
					GameObject newBlock2 = null;
					// Same alternating run of 0 to 4 rows as in the vertical layout, using the
					// horizontal offsets and rotation.
					for(int i=tempY;i<tempNum;++i)
					{
						
						if(i%2==0)
						{
							newBlock1 = (GameObject)Instantiate(NormalBlock, this.transform.position, NormalBlock.transform.rotation);
						    newBlock2 = (GameObject)Instantiate(Obstacle1Block, this.transform.position+new Vector3(-1.02f, 0f, 0f), Obstacle1Block.transform.rotation);
							
							GenerateGem(newBlock1);
						CreatBestScoreBlock(newBlock1);
						}
						else
						{
							newBlock1 = (GameObject)Instantiate(Obstacle1Block, this.transform.position, Obstacle1Block.transform.rotation);
						    newBlock2 = (GameObject)Instantiate(NormalBlock, this.transform.position + new Vector3(-1.02f, 0f, 0f), NormalBlock.transform.rotation);
							
							
							GenerateGem(newBlock2);
						CreatBestScoreBlock(newBlock2);
						}
						
						GemLevelUp();
						
						newBlock1.transform.eulerAngles = new Vector3(270,180, 0);
						newBlock2.transform.eulerAngles = new Vector3(270,180, 0);
						
					    Player.SendMessage("AddLeftTile",newBlock1);
					    Player.SendMessage("AddRightTile",newBlock2);
					    this.transform.position += new Vector3(0,0, -1.02f);
					}
					
				}
				else if(tempR < 101)
				{
					GameObject newBlock1 = (GameObject)Instantiate(NormalBlock, this.transform.position, NormalBlock.transform.rotation);
					GameObject newBlock2 = (GameObject)Instantiate(NormalBlock, this.transform.position + new Vector3(-1.02f, 0f, 0f), NormalBlock.transform.rotation);
					
					GenerateGem(newBlock1);
					GenerateGem(newBlock2);
					
					newBlock1.transform.eulerAngles = new Vector3(270,180, 0);
					newBlock2.transform.eulerAngles = new Vector3(270,180, 0);
					
					Player.SendMessage("AddLeftTile",newBlock1);
				    Player.SendMessage("AddRightTile",newBlock2);
				    this.transform.position += new Vector3(0,0, -1.02f);
					
					CreatBestScoreBlock(newBlock1);
					
					CreatBestScoreBlock(newBlock2);
					
					GemLevelUp();
					
					
				}
				
				
			}
			
		}
		
	}
}
