/*
 * Spawns a level's enemies, humans and bosses when the scene starts, and records what kind of
 * mission the level is. Start calls SetMissionType once. That method reads UserPrefs.currentLevel,
 * writes Constants.currentLevelType and clones prefabs with Instantiate at positions taken from
 * spawn-point lists set on this component. Each level number from 0 to 47 has its own block with
 * hard-coded counts, start indices and lists, so each list must be long enough for the highest
 * entry any level reads. Fixed levels walk a running index through one or more lists. Random
 * levels draw an index, spawn there and then remove that entry from the component's list, so no
 * point is used twice.
 */
using System.Collections.Generic;
using UnityEngine;

public class LevelConfigurationManager : MonoBehaviour 
{
	//SPAWN POINTS
	[HideInInspector]
	public Transform[] SpawnPoints_Static;

	//ENEMIES
	public GameObject Alien_Wander;

	/// <summary>
	/// Enemy prefabs are set in the Inspector and used only as templates passed to Instantiate in
	/// SetMissionType; the clones are not kept in any field.
	/// </summary>
	public GameObject Alien_Smilzo;

	public GameObject Alien_Ciccio;

	public GameObject Alien_Dog;

	public GameObject Alien_Chase;

	public GameObject Alien_ChaseMam;

	public GameObject Alien_ChaseCiccio;

	public GameObject Alien_Mamalien;

	//HUMANS
	public GameObject Human_Standing;
	/// <summary>
	/// Running humans appear in levels 8, 13, 15, 21 and in every human-defending level from 25 on;
	/// standing humans appear in levels 3, 4, 6, 10 and 19.
	/// </summary>
	public GameObject Human_Running;

	/// <summary>
	/// Scratch copy of whichever spawn list a block is reading, overwritten by every ToArray call;
	/// levels 6 and 10 go on reading it after the loop that last filled it.
	/// </summary>
	private Transform[] arr1;
	/// <summary>
	/// Second scratch copy, filled when a step needs two lists at once: an alien list beside
	/// spawn_Humans, or two lists indexed by the same random draw.
	/// </summary>
	private Transform[] arr2;

	//BOSSES
	public GameObject Boss_Ciccio;

	/// <summary>
	/// Boss prefabs are cloned only in the BOSS_FIGHT levels 5, 11, 17, 23, 29, 35, 41 and 47.
	/// </summary>
	public GameObject Boss_Smilzo;

	public GameObject Boss_Dog;

	public GameObject Boss_Mamalien;


	//SPAWN POINTS FOR DYNAMIC SPAWNS
	public List<Transform> spawn_Points1;
	/// <summary>
	/// spawn_Points1 is read at fixed entries up to 16 (the level 23 boss), so it needs at least 17
	/// entries; levels 22, 32, 34, 37, 39, 43 and 45 also remove entries from it at run time.
	/// spawn_Points2 is read at fixed entries up to 16 (level 9), and entries are removed from it
	/// in level 18, level 20 and the same paired-draw levels.
	/// </summary>
	public List<Transform> spawn_Points2;
	/// <summary>
	/// spawn_Points3 and spawn_Points4 are sampled as a pair by the ALIEN_KILLING levels from 24
	/// on, with one random index used in both lists. Human-defending levels from 25 on read them at
	/// fixed entries 10 to 14 and 15 to 19.
	/// </summary>
	public List<Transform> spawn_Points3;
	/// <summary>
	/// Every paired draw over spawn_Points3 and spawn_Points4 is bounded by spawn_Points3.Count,
	/// and the same entry is removed from both lists, so this list must start at least as long as
	/// spawn_Points3.
	/// </summary>
	public List<Transform> spawn_Points4;
	/// <summary>
	/// Human-defending levels index this list from 0 up to 19, and the later boss levels read
	/// entries 17 to 23, so it needs at least 24 entries.
	/// </summary>
	public List<Transform> spawn_Humans;
	/// <summary>
	/// Read only by levels 6 and 10, where aliens take the low entries and humans take entries 9 to
	/// 11, so it needs 12 entries for level 10.
	/// </summary>
	public List<Transform> spawn_Static;

	/// <summary>
	/// Unity calls Start once, when the component is first enabled and before its first Update, so
	/// the spawns for a level happen a single time.
	/// </summary>
	void Start()
	{
		SetMissionType();
	}

	/// <summary>
	/// Every position is read by a hard-coded index. If a list is shorter than that index, the
	/// array access throws IndexOutOfRangeException and the method stops, leaving only the clones
	/// already made.
	/// </summary>
	private void SetMissionType()
	{
		// The levels are tested as separate ifs rather than an else-if chain. A level number
		// outside 0 to 47 matches no block, so nothing spawns and Constants.currentLevelType keeps
		// its previous value. Level 0 places two Wander aliens at spawn_Points1 entries 0 and 2,
		// so that list needs three entries.
		if (UserPrefs.currentLevel == 0)
		{
			Constants.currentLevelType = Constants.LevelType.ALIEN_KILLING;//mission related
			arr1 = spawn_Points1.ToArray();
			Instantiate(Alien_Wander, arr1[0].position,Quaternion.identity);
			Instantiate(Alien_Wander, arr1[2].position,Quaternion.identity);
		}
		if (UserPrefs.currentLevel == 1)
		{
			// Starting at 5, the four passes use spawn_Points1 entries 5, 6, 7 and 8, so the list
			// needs at least nine entries.
			int index = 5;
			Constants.currentLevelType = Constants.LevelType.ALIEN_KILLING;
			for (int i=0;i<4;i++)
			{
				// The list is copied again on every pass; nothing in this block removes from it,
				// so each copy holds the same points.
				arr1 = spawn_Points1.ToArray();
				Instantiate(Alien_Smilzo, arr1[index].position,Quaternion.identity);
				index++;
			}
		}
		if (UserPrefs.currentLevel == 2)
		{
			// Six Ciccio aliens at spawn_Points2 entries 3 through 8.
			int index = 3;
			Constants.currentLevelType = Constants.LevelType.ALIEN_KILLING;//mission related
			for (int i=0;i<6;i++)
			{
				arr1 = spawn_Points2.ToArray();
				Instantiate(Alien_Ciccio, arr1[index].position,Quaternion.identity);
				index++;
			}
		}
		if (UserPrefs.currentLevel == 3)
		{
			
			// Human-defending levels pair each alien with a human that has the same index in a
			// second list. Here Ciccio aliens take spawn_Points1 entries 0 to 3 and standing
			// humans take spawn_Humans entries 0 to 3.
			Constants.currentLevelType = Constants.LevelType.HUMAN_DEFENDING;
			int index = 0;
			for (int i = 0; i < 4; i++)
			{
				arr1 = spawn_Points1.ToArray();
				arr2 = spawn_Humans.ToArray();
				Instantiate(Alien_Ciccio, arr1[index].position, Quaternion.identity);
				Instantiate(Human_Standing, arr2[index].position, Quaternion.identity);
				index++;
			}
		}
		if (UserPrefs.currentLevel == 4)
		{
			
			Constants.currentLevelType = Constants.LevelType.HUMAN_DEFENDING;
			// Same pairing as level 3, extended to six pairs, indices 0 to 5 in both lists.
			int index = 0;
			for (int i = 0; i < 6; i++)
			{
				arr1 = spawn_Points1.ToArray();
				arr2 = spawn_Humans.ToArray();
				Instantiate(Alien_Ciccio, arr1[index].position, Quaternion.identity);
				Instantiate(Human_Standing, arr2[index].position, Quaternion.identity);
				index++;
			}
		}
		if (UserPrefs.currentLevel == 5)
		{
			// Boss levels spawn only bosses at fixed entries; here one Boss_Ciccio goes to
			// spawn_Points2 entry 11, so that list needs twelve entries.
			Constants.currentLevelType = Constants.LevelType.BOSS_FIGHT;
			arr1 = spawn_Points2.ToArray();	//mission related
			Instantiate(Boss_Ciccio, arr1[11].position,Quaternion.identity);
		}
		if (UserPrefs.currentLevel == 6)
		{
			// Five Mamalien aliens at spawn_Static entries 0 to 4.
			int index = 0;
			Constants.currentLevelType = Constants.LevelType.HUMAN_DEFENDING;
			for (int i=0;i<5;i++)
			{
				arr1 = spawn_Static.ToArray();
				Instantiate(Alien_Mamalien, arr1[index].position,Quaternion.identity);
				index++;
			}
			// arr1 still holds the spawn_Static copy from the last loop pass, so the two standing
			// humans go to spawn_Static entries 9 and 10 rather than to spawn_Humans; entries 5 to
			// 8 are not read.
			Instantiate(Human_Standing, arr1[9].position,Quaternion.identity);
			Instantiate(Human_Standing, arr1[10].position,Quaternion.identity);
		}
		if (UserPrefs.currentLevel == 7)
		{
			int index = 0;
			Constants.currentLevelType = Constants.LevelType.ALIEN_KILLING;
			// Three Smilzo aliens at spawn_Points1 entries 0 to 2.
			for (int i=0;i<3;i++)
			{
				arr1 = spawn_Points1.ToArray();
				Instantiate(Alien_Smilzo, arr1[index].position,Quaternion.identity);
				index++;
			}
			// i runs from 3 to 6 only to give four passes. The spawn point comes from index, which
			// carries on from 3, so the four Wander aliens take spawn_Points1 entries 3 to 6.
			for (int i=3;i<7;i++)
			{
				arr1 = spawn_Points1.ToArray();
				Instantiate(Alien_Wander, arr1[index].position,Quaternion.identity);
				index++;
			}
		}
		if (UserPrefs.currentLevel == 8)
		{
			Constants.currentLevelType = Constants.LevelType.HUMAN_DEFENDING;
			int index = 0;
			for (int i = 0; i < 5; i++)
			{
				arr1 = spawn_Points1.ToArray();
				arr2 = spawn_Humans.ToArray();
				Instantiate(Alien_Chase, arr1[index].position, Quaternion.identity);
				Instantiate(Human_Running, arr2[index].position, Quaternion.identity);
				index++;
			}

			// index is not reset after the first loop, so it starts here at 5 and the three Ciccio
			// aliens take spawn_Points2 entries 5, 6 and 7, even though the loop before walked
			// spawn_Points1.
			for (int i = 0; i < 3; i++)
			{
				arr1 = spawn_Points2.ToArray();
				Instantiate(Alien_Ciccio, arr1[index].position, Quaternion.identity);
				index++;
			}
		}
		if (UserPrefs.currentLevel == 9)
		{
			// Starting at 9, three Smilzo aliens take spawn_Points2 entries 9 to 11, then five
			// Ciccio take 12 to 16. After the reset to 0, five more Ciccio take 0 to 4, so
			// spawn_Points2 needs at least 17 entries.
			int index = 9;
			Constants.currentLevelType = Constants.LevelType.ALIEN_KILLING;

			for (int i=0;i<3;i++)
			{
				arr1 = spawn_Points2.ToArray();
				Instantiate(Alien_Smilzo, arr1[index].position,Quaternion.identity);
				index++;
			}
			for (int i=3;i<8;i++)
			{
				arr1 = spawn_Points2.ToArray();
				Instantiate(Alien_Ciccio, arr1[index].position,Quaternion.identity);
				index++;
			}
			index = 0;
			for (int i=0;i<5;i++)
			{
				arr1 = spawn_Points2.ToArray();
				Instantiate(Alien_Ciccio, arr1[index].position,Quaternion.identity);
				index++;
			}
		}
		if (UserPrefs.currentLevel == 10)
		{
			int index = 0;
			Constants.currentLevelType = Constants.LevelType.HUMAN_DEFENDING;
			// Nine Ciccio aliens at spawn_Static entries 0 to 8. The three standing humans after
			// the loop use entries 9, 10 and 11 of the same copy still held in arr1.
			for (int i=0;i<9;i++)
			{
				arr1 = spawn_Static.ToArray();
				Instantiate(Alien_Ciccio, arr1[index].position,Quaternion.identity);
				index++;
			}
			Instantiate(Human_Standing, arr1[9].position,Quaternion.identity);
			Instantiate(Human_Standing, arr1[10].position,Quaternion.identity);
			Instantiate(Human_Standing, arr1[11].position,Quaternion.identity);
		}
		if (UserPrefs.currentLevel == 11)
		{
			Constants.currentLevelType = Constants.LevelType.BOSS_FIGHT;
			arr1 = spawn_Points1.ToArray();	//mission related
			// One Boss_Smilzo at spawn_Points1 entry 1.
			Instantiate(Boss_Smilzo, arr1[1].position,Quaternion.identity);
		}
		if (UserPrefs.currentLevel == 12)
		{
			int index = 0;
			Constants.currentLevelType = Constants.LevelType.ALIEN_KILLING;
			// Thirteen Wander aliens at spawn_Points1 entries 0 to 12.
			for (int i=0;i<13; i++)
			{
				arr1 = spawn_Points1.ToArray();
				Instantiate(Alien_Wander, arr1[index].position,Quaternion.identity);
				index++;
			}
		}
		if (UserPrefs.currentLevel == 13)
		{
			Constants.currentLevelType = Constants.LevelType.HUMAN_DEFENDING;
			int index = 0;
			// Nine pairs of ChaseCiccio aliens and running humans at indices 0 to 8 of
			// spawn_Points1 and spawn_Humans.
			for (int i = 0; i < 9; i++)
			{
				arr1 = spawn_Points1.ToArray();
				arr2 = spawn_Humans.ToArray();
				Instantiate(Alien_ChaseCiccio, arr1[index].position, Quaternion.identity);
				Instantiate(Human_Running, arr2[index].position, Quaternion.identity);
				index++;
			}
		}
		if (UserPrefs.currentLevel == 14)
		{
			int index = 0;
			Constants.currentLevelType = Constants.LevelType.ALIEN_KILLING;
			// Fourteen Mamalien aliens at spawn_Points2 entries 0 to 13.
			for (int i=0;i<14; i++)
			{
				arr1 = spawn_Points2.ToArray();
				Instantiate(Alien_Mamalien, arr1[index].position,Quaternion.identity);
				index++;
			}
		}
		if (UserPrefs.currentLevel == 15)
		{
			Constants.currentLevelType = Constants.LevelType.HUMAN_DEFENDING;
			int index = 0;
			// Eight ChaseMam and running-human pairs use indices 0 to 7. index then carries on
			// into spawn_Points2, so the five Ciccio aliens take entries 8 to 12.
			for (int i = 0; i < 8; i++)
			{
				arr1 = spawn_Points1.ToArray();
				arr2 = spawn_Humans.ToArray();
				Instantiate(Alien_ChaseMam, arr1[index].position, Quaternion.identity);
				Instantiate(Human_Running, arr2[index].position, Quaternion.identity);
				index++;
			}
			for (int i=0;i<5;i++)
			{
				arr1 = spawn_Points2.ToArray();
				Instantiate(Alien_Ciccio, arr1[index].position,Quaternion.identity);
				index++;
			}
		}
		if (UserPrefs.currentLevel == 16)
		{
			int index = 0;
			Constants.currentLevelType = Constants.LevelType.ALIEN_KILLING;
			// Thirteen Dog aliens at spawn_Points2 entries 0 to 12.
			for (int i=0;i<13; i++)
			{
				arr1 = spawn_Points2.ToArray();
				Instantiate(Alien_Dog, arr1[index].position,Quaternion.identity);
				index++;
			}
		}
		if (UserPrefs.currentLevel == 17)
		{
			Constants.currentLevelType = Constants.LevelType.BOSS_FIGHT;
			arr1 = spawn_Points1.ToArray();	//mission related
			// One Boss_Dog at spawn_Points1 entry 15, so that list needs sixteen entries.
			Instantiate(Boss_Dog, arr1[15].position,Quaternion.identity);
		}
		if (UserPrefs.currentLevel == 18)
		{
			Constants.currentLevelType = Constants.LevelType.ALIEN_KILLING;
			int index = 0;
			while (index < 14)
			{
				// Random.Range with int arguments excludes the upper bound, so on a non-empty list
				// rand is a valid index. Removing that entry afterwards stops a later draw from
				// picking the same point. Example: with 20 points the first draw is in 0..19 and
				// the second is in 0..18 over the 19 points left. spawn_Points2 needs at least 14
				// entries to last through all fourteen draws.
				int rand = Random.Range(0,spawn_Points2.Count);
				// The list is copied again after each removal, so arr1 and the list agree on which
				// point rand refers to.
				arr1 = spawn_Points2.ToArray();
				Instantiate(Alien_Dog, arr1[rand].position,Quaternion.identity);
				// RemoveAt changes this component's own list, so the points used here stay gone
				// from spawn_Points2 for the rest of the component's life.
				spawn_Points2.RemoveAt(rand);
				index++;
			}
		}
		if (UserPrefs.currentLevel == 19)
		{
			Constants.currentLevelType = Constants.LevelType.HUMAN_DEFENDING;
			int index = 0;
			// Nine ChaseMam aliens with standing humans at indices 0 to 8. index then carries on,
			// so the five Ciccio aliens in the next loop take spawn_Points2 entries 9 to 13.
			for (int i = 0; i < 9; i++)
			{
				arr1 = spawn_Points1.ToArray();
				arr2 = spawn_Humans.ToArray();
				Instantiate(Alien_ChaseMam, arr1[index].position, Quaternion.identity);
				Instantiate(Human_Standing, arr2[index].position, Quaternion.identity);
				index++;
			}
			for (int i=0;i<5;i++)
			{
				arr1 = spawn_Points2.ToArray();
				Instantiate(Alien_Ciccio, arr1[index].position,Quaternion.identity);
				index++;
			}
		}
		if (UserPrefs.currentLevel == 20)
		{
			Constants.currentLevelType = Constants.LevelType.ALIEN_KILLING;
			int index = 0;
			// Sixteen random draws from spawn_Points2, one Ciccio at each, so the list needs at
			// least sixteen entries.
			while (index < 16)
			{
				int rand = Random.Range(0,spawn_Points2.Count);
				arr1 = spawn_Points2.ToArray();
				Instantiate(Alien_Ciccio, arr1[rand].position,Quaternion.identity);
				spawn_Points2.RemoveAt(rand);
				index++;
			}
		}
		if (UserPrefs.currentLevel == 21)
		{
			Constants.currentLevelType = Constants.LevelType.HUMAN_DEFENDING;
			int index = 0;
			// Ten ChaseMam and running-human pairs at indices 0 to 9; the Ciccio loop after it
			// continues at spawn_Points2 entries 10 to 14.
			for (int i = 0; i < 10; i++)
			{
				arr1 = spawn_Points1.ToArray();
				arr2 = spawn_Humans.ToArray();
				Instantiate(Alien_ChaseMam, arr1[index].position, Quaternion.identity);
				Instantiate(Human_Running, arr2[index].position, Quaternion.identity);
				index++;
			}
			for (int i=0;i<5;i++)
			{
				arr1 = spawn_Points2.ToArray();
				Instantiate(Alien_Ciccio, arr1[index].position,Quaternion.identity);
				index++;
			}
		}
		if (UserPrefs.currentLevel == 22)
		{
			Constants.currentLevelType = Constants.LevelType.ALIEN_KILLING;
			int index = 0;
			while (index < 11)
			{
				// The draw is bounded by spawn_Points1.Count, but the same rand also indexes the
				// spawn_Points2 copy. A Wander goes to spawn_Points2[rand] and a Smilzo to
				// spawn_Points1[rand]. spawn_Points2 must therefore start at least as long as
				// spawn_Points1. Both lists lose one entry per pass, so they shrink in step across
				// the eleven passes.
				int rand = Random.Range(0,spawn_Points1.Count);
				arr1 = spawn_Points2.ToArray();
				arr2 = spawn_Points1.ToArray();
				Instantiate(Alien_Wander, arr1[rand].position,Quaternion.identity);
				Instantiate(Alien_Smilzo, arr2[rand].position,Quaternion.identity);
				spawn_Points2.RemoveAt(rand);
				spawn_Points1.RemoveAt(rand);
				index++;
			}
		}
		if (UserPrefs.currentLevel == 23)
		{
			Constants.currentLevelType = Constants.LevelType.BOSS_FIGHT;
			arr1 = spawn_Points1.ToArray();	//mission related
			// One Boss_Mamalien at spawn_Points1 entry 16.
			Instantiate(Boss_Mamalien, arr1[16].position,Quaternion.identity);
		}
		if (UserPrefs.currentLevel == 24)
		{
			Constants.currentLevelType = Constants.LevelType.ALIEN_KILLING;
			int index = 0;
			while (index < 12)
			{
				// One rand indexes both spawn_Points3 and spawn_Points4, so each pass puts a Dog
				// at the matching entry of each list, 24 Dogs in all. Removing the same entry from
				// both lists keeps them aligned index for index.
				int rand = Random.Range(0,spawn_Points3.Count);
				arr1 = spawn_Points3.ToArray();
				arr2 = spawn_Points4.ToArray();
				Instantiate(Alien_Dog, arr1[rand].position,Quaternion.identity);
				Instantiate(Alien_Dog, arr2[rand].position,Quaternion.identity);
				spawn_Points3.RemoveAt(rand);
				spawn_Points4.RemoveAt(rand);
				index++;
			}
		}
		if (UserPrefs.currentLevel == 25)
		{
			// index starts at 8 and is shared by three loops over different lists. ChaseMam aliens
			// take spawn_Points1 entries 8 and 9, then spawn_Points3 entries 10 to 14, and
			// ChaseCiccio aliens take spawn_Points4 entries 15 to 19. Each alien has a running
			// human at the same spawn_Humans entry, 8 to 19.
			int index = 8;
			Constants.currentLevelType = Constants.LevelType.HUMAN_DEFENDING;
			for (int i = 0; i < 2; i++)
			{
				arr1 = spawn_Points1.ToArray();
				arr2 = spawn_Humans.ToArray();
				Instantiate(Alien_ChaseMam, arr1[index].position, Quaternion.identity);
				Instantiate(Human_Running, arr2[index].position, Quaternion.identity);
				index++;
			}
			for (int i = 0; i < 5; i++)
			{
				arr1 = spawn_Points3.ToArray();
				arr2 = spawn_Humans.ToArray();
				Instantiate(Alien_ChaseMam, arr1[index].position, Quaternion.identity);
				Instantiate(Human_Running, arr2[index].position, Quaternion.identity);
				index++;
			}
			for (int i = 0; i < 5; i++)
			{
				arr1 = spawn_Points4.ToArray();
				arr2 = spawn_Humans.ToArray();
				Instantiate(Alien_ChaseCiccio, arr1[index].position, Quaternion.identity);
				Instantiate(Human_Running, arr2[index].position, Quaternion.identity);
				index++;
			}
			// After the reset, the eight Ciccio aliens go to spawn_Points1 entries 0 to 7, the
			// entries the first loop skipped.
			index = 0;
			for (int i = 0; i < 8; i++)
			{
				arr1 = spawn_Points1.ToArray();
				Instantiate(Alien_Ciccio, arr1[index].position, Quaternion.identity);
				index++;
			}
		}
		if (UserPrefs.currentLevel == 26)
		{
			Constants.currentLevelType = Constants.LevelType.ALIEN_KILLING;
			int index = 0;
			// Thirteen paired draws: a Ciccio at the drawn spawn_Points3 entry and a Wander at the
			// same spawn_Points4 entry.
			while (index < 13)
			{
				int rand = Random.Range(0,spawn_Points3.Count);
				arr1 = spawn_Points3.ToArray();
				arr2 = spawn_Points4.ToArray();
				Instantiate(Alien_Ciccio, arr1[rand].position,Quaternion.identity);
				Instantiate(Alien_Wander, arr2[rand].position,Quaternion.identity);
				spawn_Points3.RemoveAt(rand);
				spawn_Points4.RemoveAt(rand);
				index++;
			}
		}
		if (UserPrefs.currentLevel == 27)
		{
			// Starting at 7, Chase aliens take spawn_Points1 entries 7 to 9, spawn_Points3 entries
			// 10 to 14 and spawn_Points4 entries 15 to 19, with running humans at spawn_Humans
			// entries 7 to 19.
			int index = 7;
			Constants.currentLevelType = Constants.LevelType.HUMAN_DEFENDING;
			for (int i = 0; i < 3; i++)
			{
				arr1 = spawn_Points1.ToArray();
				arr2 = spawn_Humans.ToArray();
				Instantiate(Alien_Chase, arr1[index].position, Quaternion.identity);
				Instantiate(Human_Running, arr2[index].position, Quaternion.identity);
				index++;
			}
			for (int i = 0; i < 5; i++)
			{
				arr1 = spawn_Points3.ToArray();
				arr2 = spawn_Humans.ToArray();
				Instantiate(Alien_Chase, arr1[index].position, Quaternion.identity);
				Instantiate(Human_Running, arr2[index].position, Quaternion.identity);
				index++;
			}
			for (int i = 0; i < 5; i++)
			{
				arr1 = spawn_Points4.ToArray();
				arr2 = spawn_Humans.ToArray();
				Instantiate(Alien_Chase, arr1[index].position, Quaternion.identity);
				Instantiate(Human_Running, arr2[index].position, Quaternion.identity);
				index++;
			}
			// Ten Ciccio aliens at spawn_Points1 entries 0 to 9, which includes entries 7 to 9
			// already used by the first loop.
			index = 0;
			for (int i = 0; i < 10; i++)
			{
				arr1 = spawn_Points1.ToArray();
				Instantiate(Alien_Ciccio, arr1[index].position, Quaternion.identity);
				index++;
			}
		}
		if (UserPrefs.currentLevel == 28)
		{
			Constants.currentLevelType = Constants.LevelType.ALIEN_KILLING;
			int index = 0;
			while (index < 13)
			{
				// Thirteen paired draws: a Ciccio from spawn_Points3 and a Mamalien from
				// spawn_Points4 at the same index.
				int rand = Random.Range(0,spawn_Points3.Count);
				arr1 = spawn_Points3.ToArray();
				arr2 = spawn_Points4.ToArray();
				Instantiate(Alien_Ciccio, arr1[rand].position,Quaternion.identity);
				Instantiate(Alien_Mamalien, arr2[rand].position,Quaternion.identity);
				spawn_Points3.RemoveAt(rand);
				spawn_Points4.RemoveAt(rand);
				index++;
			}
		}
		if (UserPrefs.currentLevel == 29)
		{
			Constants.currentLevelType = Constants.LevelType.BOSS_FIGHT;
			// One Boss_Ciccio at spawn_Humans entry 20, so that list needs 21 entries here.
			arr1 = spawn_Humans.ToArray();	//mission related
			Instantiate(Boss_Ciccio, arr1[20].position,Quaternion.identity);
		}
		if (UserPrefs.currentLevel == 30)
		{
			Constants.currentLevelType = Constants.LevelType.ALIEN_KILLING;
			int index = 0;
			while (index < 15)
			{
				// Fifteen paired draws: a Wander from spawn_Points3 and a Smilzo from
				// spawn_Points4, so both lists need at least fifteen entries.
				int rand = Random.Range(0,spawn_Points3.Count);
				arr1 = spawn_Points3.ToArray();
				arr2 = spawn_Points4.ToArray();
				Instantiate(Alien_Wander, arr1[rand].position, Quaternion.identity);
				Instantiate(Alien_Smilzo, arr2[rand].position, Quaternion.identity);
				spawn_Points3.RemoveAt(rand);
				spawn_Points4.RemoveAt(rand);
				index++;
			}
		}
		if (UserPrefs.currentLevel == 31)
		{
			// Starting at 6, ChaseMam aliens take spawn_Points1 entries 6 to 9 and spawn_Points3
			// entries 10 to 14, and ChaseCiccio aliens take spawn_Points4 entries 15 to 19. Humans
			// take spawn_Humans entries 6 to 19.
			int index = 6;
			Constants.currentLevelType = Constants.LevelType.HUMAN_DEFENDING;
			for (int i = 0; i < 4; i++)
			{
				arr1 = spawn_Points1.ToArray();
				arr2 = spawn_Humans.ToArray();
				Instantiate(Alien_ChaseMam, arr1[index].position, Quaternion.identity);
				Instantiate(Human_Running, arr2[index].position, Quaternion.identity);
				index++;
			}
			for (int i =0;i < 5; i++)
			{
				arr1 = spawn_Points3.ToArray();
				arr2 = spawn_Humans.ToArray();
				Instantiate(Alien_ChaseMam, arr1[index].position, Quaternion.identity);
				Instantiate(Human_Running, arr2[index].position, Quaternion.identity);
				index++;
			}
			for (int i = 0; i < 5; i++)
			{
				arr1 = spawn_Points4.ToArray();
				arr2 = spawn_Humans.ToArray();
				Instantiate(Alien_ChaseCiccio, arr1[index].position, Quaternion.identity);
				Instantiate(Human_Running, arr2[index].position, Quaternion.identity);
				index++;
			}
			// Eight Ciccio aliens at spawn_Points1 entries 0 to 7, which includes entries 6 and 7
			// already used above.
			index = 0;
			for (int i = 0; i < 8; i++)
			{
				arr1 = spawn_Points1.ToArray();
				Instantiate(Alien_Ciccio, arr1[index].position, Quaternion.identity);
				index++;
			}
		}
		if (UserPrefs.currentLevel == 32)
		{
			Constants.currentLevelType = Constants.LevelType.ALIEN_KILLING;
			// First, eight paired draws over spawn_Points3 and spawn_Points4. Then seven draws
			// over spawn_Points1 and spawn_Points2, bounded by spawn_Points1.Count, so
			// spawn_Points2 must be at least as long as spawn_Points1.
			int rand;
			for (int i = 0; i < 8; i++)
			{
				rand = Random.Range(0,spawn_Points3.Count);
				arr1 = spawn_Points3.ToArray();
				arr2 = spawn_Points4.ToArray();
				Instantiate(Alien_Ciccio, arr1[rand].position, Quaternion.identity);
				Instantiate(Alien_Mamalien, arr2[rand].position, Quaternion.identity);
				spawn_Points3.RemoveAt(rand);
				spawn_Points4.RemoveAt(rand);
			}
			for (int i = 0; i < 7; i++)
			{
				rand = Random.Range(0,spawn_Points1.Count);
				arr1 = spawn_Points1.ToArray();
				arr2 = spawn_Points2.ToArray();
				Instantiate(Alien_Ciccio, arr1[rand].position, Quaternion.identity);
				Instantiate(Alien_Smilzo, arr2[rand].position, Quaternion.identity);
				// Both lists lose the same entry, so they stay aligned. The removal order does not
				// matter, because they are separate lists.
				spawn_Points2.RemoveAt(rand);
				spawn_Points1.RemoveAt(rand);
			}
		}
		if (UserPrefs.currentLevel == 33)
		{
			// Starting at 5, Chase aliens take spawn_Points1 entries 5 to 9 and spawn_Points3
			// entries 10 to 14, and ChaseCiccio aliens take spawn_Points4 entries 15 to 19. Humans
			// take spawn_Humans entries 5 to 19.
			int index = 5;
			Constants.currentLevelType = Constants.LevelType.HUMAN_DEFENDING;
			for (int i = 0; i < 5; i++)
			{
				arr1 = spawn_Points1.ToArray();
				arr2 = spawn_Humans.ToArray();
				Instantiate(Alien_Chase, arr1[index].position, Quaternion.identity);
				Instantiate(Human_Running, arr2[index].position, Quaternion.identity);
				index++;
			}
			for (int i = 0; i < 5; i++)
			{
				arr1 = spawn_Points3.ToArray();
				arr2 = spawn_Humans.ToArray();
				Instantiate(Alien_Chase, arr1[index].position, Quaternion.identity);
				Instantiate(Human_Running, arr2[index].position, Quaternion.identity);
				index++;
			}
			for (int i = 0; i < 5; i++)
			{
				arr1 = spawn_Points4.ToArray();
				arr2 = spawn_Humans.ToArray();
				Instantiate(Alien_ChaseCiccio, arr1[index].position, Quaternion.identity);
				Instantiate(Human_Running, arr2[index].position, Quaternion.identity);
				index++;
			}
			// After the reset, five Ciccio aliens take spawn_Points1 entries 0 to 4, the entries
			// the first loop skipped.
			index = 0;
			for (int i = 0; i < 5; i++)
			{
				arr1 = spawn_Points1.ToArray();
				Instantiate(Alien_Ciccio, arr1[index].position, Quaternion.identity);
				index++;
			}
		}
		if (UserPrefs.currentLevel == 34)
		{
			Constants.currentLevelType = Constants.LevelType.ALIEN_KILLING;
			int rand;
			// Nine paired draws from spawn_Points3 and spawn_Points4, then nine from spawn_Points1
			// and spawn_Points2. Each pass spawns two Dogs, 36 in all.
			for (int i = 0; i < 9; i++)
			{
				rand = Random.Range(0,spawn_Points3.Count);
				arr1 = spawn_Points3.ToArray();
				arr2 = spawn_Points4.ToArray();
				Instantiate(Alien_Dog, arr1[rand].position, Quaternion.identity);
				Instantiate(Alien_Dog, arr2[rand].position, Quaternion.identity);
				spawn_Points3.RemoveAt(rand);
				spawn_Points4.RemoveAt(rand);
			}
			for (int i = 0; i < 9; i++)
			{
				rand = Random.Range(0,spawn_Points1.Count);
				arr1 = spawn_Points1.ToArray();
				arr2 = spawn_Points2.ToArray();
				Instantiate(Alien_Dog, arr1[rand].position, Quaternion.identity);
				Instantiate(Alien_Dog, arr2[rand].position, Quaternion.identity);
				spawn_Points1.RemoveAt(rand);
				spawn_Points2.RemoveAt(rand);
			}
		}
		if (UserPrefs.currentLevel == 35)
		{
			Constants.currentLevelType = Constants.LevelType.BOSS_FIGHT;
			// Three bosses at spawn_Humans entries 20, 21 and 23; entry 22 is not read, but the
			// list still needs 24 entries.
			arr1 = spawn_Humans.ToArray();	//mission related
			Instantiate(Boss_Ciccio, arr1[20].position,Quaternion.identity);
			Instantiate(Boss_Dog, arr1[21].position,Quaternion.identity);
			Instantiate(Boss_Smilzo, arr1[23].position,Quaternion.identity);
		}
		if (UserPrefs.currentLevel == 36)
		{
			// Starting at 4, the three loops cover spawn_Points1 entries 4 to 9, spawn_Points3
			// entries 10 to 14 and spawn_Points4 entries 15 to 19. Humans take spawn_Humans
			// entries 4 to 19.
			int index = 4;
			Constants.currentLevelType = Constants.LevelType.HUMAN_DEFENDING;
			for (int i = 0; i < 6; i++)
			{
				arr1 = spawn_Points1.ToArray();
				arr2 = spawn_Humans.ToArray();
				Instantiate(Alien_ChaseMam, arr1[index].position, Quaternion.identity);
				Instantiate(Human_Running, arr2[index].position, Quaternion.identity);
				index++;
			}
			for (int i = 0; i < 5; i++)
			{
				arr1 = spawn_Points3.ToArray();
				arr2 = spawn_Humans.ToArray();
				Instantiate(Alien_Chase, arr1[index].position, Quaternion.identity);
				Instantiate(Human_Running, arr2[index].position, Quaternion.identity);
				index++;
			}
			for (int i = 0; i < 5; i++)
			{
				arr1 = spawn_Points4.ToArray();
				arr2 = spawn_Humans.ToArray();
				Instantiate(Alien_ChaseCiccio, arr1[index].position, Quaternion.identity);
				Instantiate(Human_Running, arr2[index].position, Quaternion.identity);
				index++;
			}
			// After this reset, the five Ciccio aliens go to spawn_Points4 entries 0 to 4, not to
			// spawn_Points1.
			index = 0;
			for (int i = 0; i < 5; i++)
			{
				arr1 = spawn_Points4.ToArray();
				Instantiate(Alien_Ciccio, arr1[index].position, Quaternion.identity);
				index++;
			}
		}
		if (UserPrefs.currentLevel == 37)
		{
			Constants.currentLevelType = Constants.LevelType.ALIEN_KILLING;
			int rand;
			// Eight pairs of Ciccio aliens from spawn_Points3 and spawn_Points4, then eight pairs
			// of Wander aliens from spawn_Points1 and spawn_Points2.
			for (int i = 0; i < 8; i++)
			{
				rand = Random.Range(0,spawn_Points3.Count);
				arr1 = spawn_Points3.ToArray();
				arr2 = spawn_Points4.ToArray();
				Instantiate(Alien_Ciccio, arr1[rand].position, Quaternion.identity);
				Instantiate(Alien_Ciccio, arr2[rand].position, Quaternion.identity);
				spawn_Points3.RemoveAt(rand);
				spawn_Points4.RemoveAt(rand);
			}
			for (int i = 0; i < 8; i++)
			{
				rand = Random.Range(0,spawn_Points1.Count);
				arr1 = spawn_Points1.ToArray();
				arr2 = spawn_Points2.ToArray();
				Instantiate(Alien_Wander, arr1[rand].position, Quaternion.identity);
				Instantiate(Alien_Wander, arr2[rand].position, Quaternion.identity);
				spawn_Points1.RemoveAt(rand);
				spawn_Points2.RemoveAt(rand);
			}
		}
		if (UserPrefs.currentLevel == 38)
		{
			// Starting at 3: ChaseMam aliens at spawn_Points1 entries 3 to 9, and ChaseCiccio
			// aliens at spawn_Points3 entries 10 to 14 and spawn_Points4 entries 15 to 19. Humans
			// take spawn_Humans entries 3 to 19.
			int index = 3;
			Constants.currentLevelType = Constants.LevelType.HUMAN_DEFENDING;
			for (int i = 0; i < 7; i++)
			{
				arr1 = spawn_Points1.ToArray();
				arr2 = spawn_Humans.ToArray();
				Instantiate(Alien_ChaseMam, arr1[index].position, Quaternion.identity);
				Instantiate(Human_Running, arr2[index].position, Quaternion.identity);
				index++;
			}
			for (int i = 0; i < 5; i++)
			{
				arr1 = spawn_Points3.ToArray();
				arr2 = spawn_Humans.ToArray();
				Instantiate(Alien_ChaseCiccio, arr1[index].position, Quaternion.identity);
				Instantiate(Human_Running, arr2[index].position, Quaternion.identity);
				index++;
			}
			for (int i = 0; i < 5; i++)
			{
				arr1 = spawn_Points4.ToArray();
				arr2 = spawn_Humans.ToArray();
				Instantiate(Alien_ChaseCiccio, arr1[index].position, Quaternion.identity);
				Instantiate(Human_Running, arr2[index].position, Quaternion.identity);
				index++;
			}
			// Ten Ciccio aliens at spawn_Points4 entries 0 to 9.
			index = 0;
			for (int i = 0; i < 10; i++)
			{
				arr1 = spawn_Points4.ToArray();
				Instantiate(Alien_Ciccio, arr1[index].position, Quaternion.identity);
				index++;
			}
		}
		if (UserPrefs.currentLevel == 39)
		{
			Constants.currentLevelType = Constants.LevelType.ALIEN_KILLING;
			int rand;
			// Eight paired draws place a Dog and a Wander, then nine place a Smilzo from
			// spawn_Points1 and a Mamalien from spawn_Points2.
			for (int i = 0; i < 8; i++)
			{
				rand = Random.Range(0,spawn_Points3.Count);
				arr1 = spawn_Points3.ToArray();
				arr2 = spawn_Points4.ToArray();
				Instantiate(Alien_Dog, arr1[rand].position, Quaternion.identity);
				Instantiate(Alien_Wander, arr2[rand].position, Quaternion.identity);
				spawn_Points3.RemoveAt(rand);
				spawn_Points4.RemoveAt(rand);
			}
			for (int i = 0; i < 9; i++)
			{
				rand = Random.Range(0,spawn_Points1.Count);
				arr1 = spawn_Points1.ToArray();
				arr2 = spawn_Points2.ToArray();
				Instantiate(Alien_Smilzo, arr1[rand].position, Quaternion.identity);
				Instantiate(Alien_Mamalien, arr2[rand].position, Quaternion.identity);
				spawn_Points1.RemoveAt(rand);
				spawn_Points2.RemoveAt(rand);
			}
		}
		if (UserPrefs.currentLevel == 40)
		{
			// Starting at 2, the first loop ends at spawn_Points1 entry 9, so the later loops
			// again cover spawn_Points3 entries 10 to 14 and spawn_Points4 entries 15 to 19.
			int index = 2;
			Constants.currentLevelType = Constants.LevelType.HUMAN_DEFENDING;
			for (int i = 0; i < 8; i++)
			{
				arr1 = spawn_Points1.ToArray();
				arr2 = spawn_Humans.ToArray();
				Instantiate(Alien_Chase, arr1[index].position, Quaternion.identity);
				Instantiate(Human_Running, arr2[index].position, Quaternion.identity);
				index++;
			}
			for (int i = 0; i < 5; i++)
			{
				arr1 = spawn_Points3.ToArray();
				arr2 = spawn_Humans.ToArray();
				Instantiate(Alien_ChaseMam, arr1[index].position, Quaternion.identity);
				Instantiate(Human_Running, arr2[index].position, Quaternion.identity);
				index++;
			}
			for (int i = 0; i < 5; i++)
			{
				arr1 = spawn_Points4.ToArray();
				arr2 = spawn_Humans.ToArray();
				Instantiate(Alien_Chase, arr1[index].position, Quaternion.identity);
				Instantiate(Human_Running, arr2[index].position, Quaternion.identity);
				index++;
			}
			index = 0;
			for (int i = 0; i < 10; i++)
			{
				arr1 = spawn_Points4.ToArray();
				Instantiate(Alien_Ciccio, arr1[index].position, Quaternion.identity);
				index++;
			}
		}
		if (UserPrefs.currentLevel == 41)
		{
			Constants.currentLevelType = Constants.LevelType.BOSS_FIGHT;
			// Seven bosses at spawn_Humans entries 17 through 23, one per entry: two each of
			// Ciccio, Dog and Smilzo, plus one Mamalien.
			arr1 = spawn_Humans.ToArray();	//mission related
			Instantiate(Boss_Ciccio, arr1[20].position,Quaternion.identity);
			Instantiate(Boss_Dog, arr1[21].position,Quaternion.identity);
			Instantiate(Boss_Mamalien, arr1[22].position,Quaternion.identity);
			Instantiate(Boss_Smilzo, arr1[23].position,Quaternion.identity);
			Instantiate(Boss_Smilzo, arr1[19].position,Quaternion.identity);
			Instantiate(Boss_Ciccio, arr1[18].position,Quaternion.identity);
			Instantiate(Boss_Dog, arr1[17].position,Quaternion.identity);
		}
		if (UserPrefs.currentLevel == 42)
		{
			// Starting at 1, ChaseMam aliens fill spawn_Points1 entries 1 to 9, spawn_Points3
			// entries 10 to 14 and spawn_Points4 entries 15 to 19. Humans take spawn_Humans
			// entries 1 to 19.
			int index = 1;
			Constants.currentLevelType = Constants.LevelType.HUMAN_DEFENDING;
			for (int i = 0; i < 9; i++)
			{
				arr1 = spawn_Points1.ToArray();
				arr2 = spawn_Humans.ToArray();
				Instantiate(Alien_ChaseMam, arr1[index].position, Quaternion.identity);
				Instantiate(Human_Running, arr2[index].position, Quaternion.identity);
				index++;
			}
			for (int i = 0; i < 5; i++)
			{
				arr1 = spawn_Points3.ToArray();
				arr2 = spawn_Humans.ToArray();
				Instantiate(Alien_ChaseMam, arr1[index].position, Quaternion.identity);
				Instantiate(Human_Running, arr2[index].position, Quaternion.identity);
				index++;
			}
			for (int i = 0; i < 5; i++)
			{
				arr1 = spawn_Points4.ToArray();
				arr2 = spawn_Humans.ToArray();
				Instantiate(Alien_ChaseMam, arr1[index].position, Quaternion.identity);
				Instantiate(Human_Running, arr2[index].position, Quaternion.identity);
				index++;
			}
			index = 0;
			for (int i = 0; i < 8; i++)
			{
				arr1 = spawn_Points4.ToArray();
				Instantiate(Alien_Ciccio, arr1[index].position, Quaternion.identity);
				index++;
			}
		}
		if (UserPrefs.currentLevel == 43)
		{
			Constants.currentLevelType = Constants.LevelType.ALIEN_KILLING;
			int rand;
			// Nine paired draws place a Mamalien and a Smilzo, then ten place a Ciccio from
			// spawn_Points1 and a Wander from spawn_Points2.
			for (int i = 0; i < 9; i++)
			{
				rand = Random.Range(0,spawn_Points3.Count);
				arr1 = spawn_Points3.ToArray();
				arr2 = spawn_Points4.ToArray();
				Instantiate(Alien_Mamalien, arr1[rand].position, Quaternion.identity);
				Instantiate(Alien_Smilzo, arr2[rand].position, Quaternion.identity);
				spawn_Points3.RemoveAt(rand);
				spawn_Points4.RemoveAt(rand);
			}
			for (int i = 0; i < 10; i++)
			{
				rand = Random.Range(0,spawn_Points1.Count);
				arr1 = spawn_Points1.ToArray();
				arr2 = spawn_Points2.ToArray();
				Instantiate(Alien_Ciccio, arr1[rand].position, Quaternion.identity);
				Instantiate(Alien_Wander, arr2[rand].position, Quaternion.identity);
				spawn_Points1.RemoveAt(rand);
				spawn_Points2.RemoveAt(rand);
			}
		}
		if (UserPrefs.currentLevel == 44)
		{
			// Starting at 0, ChaseCiccio pairs cover spawn_Points1 entries 0 to 9, spawn_Points3
			// entries 10 to 14 and spawn_Points4 entries 15 to 19, with humans at spawn_Humans
			// entries 0 to 19.
			int index = 0;
			Constants.currentLevelType = Constants.LevelType.HUMAN_DEFENDING;
			for (int i = 0; i < 10; i++)
			{
				arr1 = spawn_Points1.ToArray();
				arr2 = spawn_Humans.ToArray();
				Instantiate(Alien_ChaseCiccio, arr1[index].position, Quaternion.identity);
				Instantiate(Human_Running, arr2[index].position, Quaternion.identity);
				index++;
			}
			for (int i = 0; i < 5; i++)
			{
				arr1 = spawn_Points3.ToArray();
				arr2 = spawn_Humans.ToArray();
				Instantiate(Alien_ChaseCiccio, arr1[index].position, Quaternion.identity);
				Instantiate(Human_Running, arr2[index].position, Quaternion.identity);
				index++;
			}
			for (int i = 0; i < 5; i++)
			{
				arr1 = spawn_Points4.ToArray();
				arr2 = spawn_Humans.ToArray();
				Instantiate(Alien_ChaseCiccio, arr1[index].position, Quaternion.identity);
				Instantiate(Human_Running, arr2[index].position, Quaternion.identity);
				index++;
			}
			// Ten Ciccio aliens at spawn_Points4 entries 0 to 9.
			index = 0;
			for (int i = 0; i < 10; i++)
			{
				arr1 = spawn_Points4.ToArray();
				Instantiate(Alien_Ciccio, arr1[index].position, Quaternion.identity);
				index++;
			}
		}
		if (UserPrefs.currentLevel == 45)
		{
			Constants.currentLevelType = Constants.LevelType.ALIEN_KILLING;
			int rand;
			// Ten paired draws over spawn_Points3 and spawn_Points4, then ten over spawn_Points1
			// and spawn_Points2, each placing two Smilzo aliens, 40 in all.
			for (int i = 0; i < 10; i++)
			{
				rand = Random.Range(0,spawn_Points3.Count);
				arr1 = spawn_Points3.ToArray();
				arr2 = spawn_Points4.ToArray();
				Instantiate(Alien_Smilzo, arr1[rand].position, Quaternion.identity);
				Instantiate(Alien_Smilzo, arr2[rand].position, Quaternion.identity);
				spawn_Points3.RemoveAt(rand);
				spawn_Points4.RemoveAt(rand);
			}
			for (int i = 0; i < 10; i++)
			{
				rand = Random.Range(0,spawn_Points1.Count);
				arr1 = spawn_Points1.ToArray();
				arr2 = spawn_Points2.ToArray();
				Instantiate(Alien_Smilzo, arr1[rand].position, Quaternion.identity);
				Instantiate(Alien_Smilzo, arr2[rand].position, Quaternion.identity);
				spawn_Points1.RemoveAt(rand);
				spawn_Points2.RemoveAt(rand);
			}
		}
		if (UserPrefs.currentLevel == 46)
		{
			// Same index layout as level 44, with ChaseMam aliens on the first two lists and Chase
			// aliens on spawn_Points4.
			int index = 0;
			Constants.currentLevelType = Constants.LevelType.HUMAN_DEFENDING;
			for (int i = 0; i < 10; i++)
			{
				arr1 = spawn_Points1.ToArray();
				arr2 = spawn_Humans.ToArray();
				Instantiate(Alien_ChaseMam, arr1[index].position, Quaternion.identity);
				Instantiate(Human_Running, arr2[index].position, Quaternion.identity);
				index++;
			}
			for (int i = 0; i < 5; i++)
			{
				arr1 = spawn_Points3.ToArray();
				arr2 = spawn_Humans.ToArray();
				Instantiate(Alien_ChaseMam, arr1[index].position, Quaternion.identity);
				Instantiate(Human_Running, arr2[index].position, Quaternion.identity);
				index++;
			}
			for (int i = 0; i < 5; i++)
			{
				arr1 = spawn_Points4.ToArray();
				arr2 = spawn_Humans.ToArray();
				Instantiate(Alien_Chase, arr1[index].position, Quaternion.identity);
				Instantiate(Human_Running, arr2[index].position, Quaternion.identity);
				index++;
			}
			index = 0;
			for (int i = 0; i < 10; i++)
			{
				arr1 = spawn_Points4.ToArray();
				Instantiate(Alien_Ciccio, arr1[index].position, Quaternion.identity);
				index++;
			}
		}
		if (UserPrefs.currentLevel == 47)
		{
			Constants.currentLevelType = Constants.LevelType.BOSS_FIGHT;
			// Four bosses at spawn_Humans entries 20 to 23.
			arr1 = spawn_Humans.ToArray();	//mission related
			Instantiate(Boss_Ciccio, arr1[20].position,Quaternion.identity);
			Instantiate(Boss_Dog, arr1[21].position,Quaternion.identity);
			Instantiate(Boss_Mamalien, arr1[22].position,Quaternion.identity);
			Instantiate(Boss_Smilzo, arr1[23].position,Quaternion.identity);
		}
	}


}
