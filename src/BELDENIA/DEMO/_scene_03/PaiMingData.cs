/*
 * Fills the results panel. assign_Value copies names and race times into parallel label arrays.
 * decide__ALL_incomeLabel writes a coin reward into six income labels, chosen from the player's
 * finishing rank in totalALL and the map in chooseMap02. Income slot i shows its own per-map table
 * amount when i is below both the rank and 3; every other slot shows a flat 5, or 10 on maps 13
 * and 14. Ranks outside 1 to 6 leave every label unchanged, and maps missing from a table leave
 * that slot unchanged.
 */
using UnityEngine;
public class PaiMingData : MonoBehaviour
{
    /// <summary>
    /// Parallel to gameTimeLabel; assign_Value indexes both with the same i, so each must be at
    /// least as long as the name array passed in.
    /// </summary>
    public GameObject[] nameLabel;
    public GameObject[] gameTimeLabel;
    /// <summary>
    /// The default length of 6 matches slot indices 0 to 5 written below; every entry must carry a
    /// UILabel, or GetComponent returns null and setting text throws.
    /// </summary>
    public GameObject[] incomeLabel = new GameObject[ 6 ];
    private void Start()
    {
    }
    private void Update()
    {
    }
    /// <summary>
    /// The name and gametime arrays are read in step, so gametime must be at least as long as name;
    /// an empty name array changes nothing.
    /// </summary>
    public void assign_Value(string[] name, string[] gametime)
    {
        for (int i = 0; i < name.Length; i++)
        {
            // Concatenating with string.Empty turns a null entry into an empty label text.
            nameLabel[i].GetComponent<UILabel>().text = string.Empty + name[i];
            gameTimeLabel[i].GetComponent<UILabel>().text = string.Empty + gametime[i];
        }
    }
    /// <summary>
    /// Fixed tables. Slot 0 gives 50 on maps 1 and 7, 60 on 2 and 8, 70 on 3 to 5 and 9 to 11, 65
    /// on 6 and 12, and 100 on 13 and 14. Slot 1 gives 25 on 1 and 7, 35 on 2 and 8, 40 on 3 to 6
    /// and 9 to 12, and 50 on 13 and 14. Slot 2 gives 15 on 1 and 7, 30 on 6, 12, 13 and 14, and 25
    /// otherwise. Each case writes disjoint slots, so the order of its inner switches does not
    /// matter.
    /// </summary>
    public void decide__ALL_incomeLabel()
    {
        // The rank picks which slots get table amounts; e.g. rank 2 on map 6 shows slot 0 +65,
        // slot 1 +40 and slots 2 to 5 +5.
        switch (totalALL.playerCar_current_PaiMing)
        {
            // First place: only slot 0 uses its table, so slots 1 and 2 show the flat amount here
            // rather than their table values.
            case 1:
                // Slot 0 table; a map outside 1 to 14 matches no case and leaves slot 0 as it was.
                switch (chooseMap02.current_showMap)
                {
                    case 1:
                    case 7:
                        // The bracketed hex tag is NGUI color markup applied to the amount that
                        // follows it.
                        incomeLabel[0].GetComponent<UILabel>().text = "金币: [00ffff]+50";
                    break;
                    case 2:
                    case 8:
                        incomeLabel[0].GetComponent<UILabel>().text = "金币: [00ffff]+60";
                    break;
                    case 3:
                    case 4:
                    case 5:
                    case 9:
                    case 10:
                    case 11:
                        incomeLabel[0].GetComponent<UILabel>().text = "金币: [00ffff]+70";
                    break;
                    case 6:
                    case 12:
                        incomeLabel[0].GetComponent<UILabel>().text = "金币: [00ffff]+65";
                    break;
                    // Maps 13 and 14 pay the highest amount in every table and in the flat amount.
                    case 13:
                    case 14:
                        incomeLabel[0].GetComponent<UILabel>().text = "金币: [00ffff]+100";
                    break;
                }
                // Flat amount for every slot after the player's: 10 on maps 13 and 14, and 5 on
                // all other maps, unknown ones included via default.
                switch (chooseMap02.current_showMap)
                {
                    case 13:
                    case 14:
                        for (int i = 1; i <= 5; i++)
                        {
                            incomeLabel[i].GetComponent<UILabel>().text = "金币: [00ffff]+10";
                        }
                    break;
                    default:
                        for (int i = 1; i <= 5; i++)
                        {
                            incomeLabel[i].GetComponent<UILabel>().text = "金币: [00ffff]+5";
                        }
                    break;
                }
            break;
            // Second place: slot 1 gets its own table, slots 2 to 5 the flat amount, and slot 0
            // the first-place table.
            case 2:
                // Slot 1 table; unlike slot 0, maps 6 and 12 fall in the 40 group here.
                switch (chooseMap02.current_showMap)
                {
                    case 1:
                    case 7:
                        incomeLabel[1].GetComponent<UILabel>().text = "金币: [00ffff]+25";
                    break;
                    case 2:
                    case 8:
                        incomeLabel[1].GetComponent<UILabel>().text = "金币: [00ffff]+35";
                    break;
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                        incomeLabel[1].GetComponent<UILabel>().text = "金币: [00ffff]+40";
                    break;
                    case 13:
                    case 14:
                        incomeLabel[1].GetComponent<UILabel>().text = "金币: [00ffff]+50";
                    break;
                }
                // The loop starts at 2 because slot 1 is the player's in this case.
                switch (chooseMap02.current_showMap)
                {
                    case 13:
                    case 14:
                        for (int i = 2; i <= 5; i++)
                        {
                            incomeLabel[i].GetComponent<UILabel>().text = "金币: [00ffff]+10";
                        }
                    break;
                    default:
                        for (int i = 2; i <= 5; i++)
                        {
                            incomeLabel[i].GetComponent<UILabel>().text = "金币: [00ffff]+5";
                        }
                    break;
                }
                // Same slot 0 table as in the rank 1 case, so the first-place amount is shown the
                // same whatever rank the player finished.
                switch (chooseMap02.current_showMap)
                {
                    case 1:
                    case 7:
                        incomeLabel[0].GetComponent<UILabel>().text = "金币: [00ffff]+50";
                    break;
                    case 2:
                    case 8:
                        incomeLabel[0].GetComponent<UILabel>().text = "金币: [00ffff]+60";
                    break;
                    case 3:
                    case 4:
                    case 5:
                    case 9:
                    case 10:
                    case 11:
                        incomeLabel[0].GetComponent<UILabel>().text = "金币: [00ffff]+70";
                    break;
                    case 6:
                    case 12:
                        incomeLabel[0].GetComponent<UILabel>().text = "金币: [00ffff]+65";
                    break;
                    case 13:
                    case 14:
                        incomeLabel[0].GetComponent<UILabel>().text = "金币: [00ffff]+100";
                    break;
                }
            break;
            // Third place: slots 0, 1 and 2 all use their tables, leaving only slots 3 to 5 flat.
            case 3:
                // Slot 2 is the only table with a default, so an unknown map still gets 25; e.g.
                // map 2 gives +25 while map 12 gives +30.
                switch (chooseMap02.current_showMap)
                {
                    case 7:
                    case 1:
                        incomeLabel[2].GetComponent<UILabel>().text = "金币: [00ffff]+15";
                    break;
                    case 6:
                    case 12:
                    case 13:
                    case 14:
                        incomeLabel[2].GetComponent<UILabel>().text = "金币: [00ffff]+30";
                    break;
                    default:
                        incomeLabel[2].GetComponent<UILabel>().text = "金币: [00ffff]+25";
                    break;
                }
                // Flat amounts start at slot 3, just after the player's own slot.
                switch (chooseMap02.current_showMap)
                {
                    case 13:
                    case 14:
                        for (int i = 3; i <= 5; i++)
                        {
                            incomeLabel[i].GetComponent<UILabel>().text = "金币: [00ffff]+10";
                        }
                    break;
                    default:
                        for (int i = 3; i <= 5; i++)
                        {
                            incomeLabel[i].GetComponent<UILabel>().text = "金币: [00ffff]+5";
                        }
                    break;
                }
                switch (chooseMap02.current_showMap)
                {
                    case 1:
                    case 7:
                        incomeLabel[0].GetComponent<UILabel>().text = "金币: [00ffff]+50";
                    break;
                    case 2:
                    case 8:
                        incomeLabel[0].GetComponent<UILabel>().text = "金币: [00ffff]+60";
                    break;
                    case 3:
                    case 4:
                    case 5:
                    case 9:
                    case 10:
                    case 11:
                        incomeLabel[0].GetComponent<UILabel>().text = "金币: [00ffff]+70";
                    break;
                    case 6:
                    case 12:
                        incomeLabel[0].GetComponent<UILabel>().text = "金币: [00ffff]+65";
                    break;
                    case 13:
                    case 14:
                        incomeLabel[0].GetComponent<UILabel>().text = "金币: [00ffff]+100";
                    break;
                }
                // Slot 1 table, identical to the one in the rank 2 case.
                switch (chooseMap02.current_showMap)
                {
                    case 1:
                    case 7:
                        incomeLabel[1].GetComponent<UILabel>().text = "金币: [00ffff]+25";
                    break;
                    case 2:
                    case 8:
                        incomeLabel[1].GetComponent<UILabel>().text = "金币: [00ffff]+35";
                    break;
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                        incomeLabel[1].GetComponent<UILabel>().text = "金币: [00ffff]+40";
                    break;
                    case 13:
                    case 14:
                        incomeLabel[1].GetComponent<UILabel>().text = "金币: [00ffff]+50";
                    break;
                }
            break;
            // Ranks 4 to 6 run the same four switches: slots 0 to 2 get their tables and slots 3
            // to 5 all get the flat amount, the player's own slot included. E.g. rank 4 on map 13
            // shows +100, +50, +30, then +10 three times.
            case 4:
                // The loop starts at 3 for ranks 4, 5 and 6 alike, so no slot above 2 ever shows a
                // table value.
                switch (chooseMap02.current_showMap)
                {
                    case 13:
                    case 14:
                        for (int i = 3; i <= 5; i++)
                        {
                            incomeLabel[i].GetComponent<UILabel>().text = "金币: [00ffff]+10";
                        }
                    break;
                    default:
                        for (int i = 3; i <= 5; i++)
                        {
                            incomeLabel[i].GetComponent<UILabel>().text = "金币: [00ffff]+5";
                        }
                    break;
                }
                switch (chooseMap02.current_showMap)
                {
                    case 1:
                    case 7:
                        incomeLabel[0].GetComponent<UILabel>().text = "金币: [00ffff]+50";
                    break;
                    case 2:
                    case 8:
                        incomeLabel[0].GetComponent<UILabel>().text = "金币: [00ffff]+60";
                    break;
                    case 3:
                    case 4:
                    case 5:
                    case 9:
                    case 10:
                    case 11:
                        incomeLabel[0].GetComponent<UILabel>().text = "金币: [00ffff]+70";
                    break;
                    case 6:
                    case 12:
                        incomeLabel[0].GetComponent<UILabel>().text = "金币: [00ffff]+65";
                    break;
                    case 13:
                    case 14:
                        incomeLabel[0].GetComponent<UILabel>().text = "金币: [00ffff]+100";
                    break;
                }
                switch (chooseMap02.current_showMap)
                {
                    case 1:
                    case 7:
                        incomeLabel[1].GetComponent<UILabel>().text = "金币: [00ffff]+25";
                    break;
                    case 2:
                    case 8:
                        incomeLabel[1].GetComponent<UILabel>().text = "金币: [00ffff]+35";
                    break;
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                        incomeLabel[1].GetComponent<UILabel>().text = "金币: [00ffff]+40";
                    break;
                    case 13:
                    case 14:
                        incomeLabel[1].GetComponent<UILabel>().text = "金币: [00ffff]+50";
                    break;
                }
                // Slot 2 table with its default, as in the rank 3 case.
                switch (chooseMap02.current_showMap)
                {
                    case 7:
                    case 1:
                        incomeLabel[2].GetComponent<UILabel>().text = "金币: [00ffff]+15";
                    break;
                    case 6:
                    case 12:
                    case 13:
                    case 14:
                        incomeLabel[2].GetComponent<UILabel>().text = "金币: [00ffff]+30";
                    break;
                    default:
                        incomeLabel[2].GetComponent<UILabel>().text = "金币: [00ffff]+25";
                    break;
                }
            break;
            // Fifth place: same output as fourth place for any map.
            case 5:
                switch (chooseMap02.current_showMap)
                {
                    case 13:
                    case 14:
                        for (int i = 3; i <= 5; i++)
                        {
                            incomeLabel[i].GetComponent<UILabel>().text = "金币: [00ffff]+10";
                        }
                    break;
                    default:
                        for (int i = 3; i <= 5; i++)
                        {
                            incomeLabel[i].GetComponent<UILabel>().text = "金币: [00ffff]+5";
                        }
                    break;
                }
                switch (chooseMap02.current_showMap)
                {
                    case 1:
                    case 7:
                        incomeLabel[0].GetComponent<UILabel>().text = "金币: [00ffff]+50";
                    break;
                    case 2:
                    case 8:
                        incomeLabel[0].GetComponent<UILabel>().text = "金币: [00ffff]+60";
                    break;
                    case 3:
                    case 4:
                    case 5:
                    case 9:
                    case 10:
                    case 11:
                        incomeLabel[0].GetComponent<UILabel>().text = "金币: [00ffff]+70";
                    break;
                    case 6:
                    case 12:
                        incomeLabel[0].GetComponent<UILabel>().text = "金币: [00ffff]+65";
                    break;
                    case 13:
                    case 14:
                        incomeLabel[0].GetComponent<UILabel>().text = "金币: [00ffff]+100";
                    break;
                }
                switch (chooseMap02.current_showMap)
                {
                    case 1:
                    case 7:
                        incomeLabel[1].GetComponent<UILabel>().text = "金币: [00ffff]+25";
                    break;
                    case 2:
                    case 8:
                        incomeLabel[1].GetComponent<UILabel>().text = "金币: [00ffff]+35";
                    break;
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                        incomeLabel[1].GetComponent<UILabel>().text = "金币: [00ffff]+40";
                    break;
                    case 13:
                    case 14:
                        incomeLabel[1].GetComponent<UILabel>().text = "金币: [00ffff]+50";
                    break;
                }
                switch (chooseMap02.current_showMap)
                {
                    case 7:
                    case 1:
                        incomeLabel[2].GetComponent<UILabel>().text = "金币: [00ffff]+15";
                    break;
                    case 6:
                    case 12:
                    case 13:
                    case 14:
                        incomeLabel[2].GetComponent<UILabel>().text = "金币: [00ffff]+30";
                    break;
                    default:
                        incomeLabel[2].GetComponent<UILabel>().text = "金币: [00ffff]+25";
                    break;
                }
            break;
            // Sixth place: same output as fourth and fifth; with six slots this is the last rank
            // that changes anything.
            case 6:
                switch (chooseMap02.current_showMap)
                {
                    case 13:
                    case 14:
                        for (int i = 3; i <= 5; i++)
                        {
                            incomeLabel[i].GetComponent<UILabel>().text = "金币: [00ffff]+10";
                        }
                    break;
                    default:
                        for (int i = 3; i <= 5; i++)
                        {
                            incomeLabel[i].GetComponent<UILabel>().text = "金币: [00ffff]+5";
                        }
                    break;
                }
                switch (chooseMap02.current_showMap)
                {
                    case 1:
                    case 7:
                        incomeLabel[0].GetComponent<UILabel>().text = "金币: [00ffff]+50";
                    break;
                    case 2:
                    case 8:
                        incomeLabel[0].GetComponent<UILabel>().text = "金币: [00ffff]+60";
                    break;
                    case 3:
                    case 4:
                    case 5:
                    case 9:
                    case 10:
                    case 11:
                        incomeLabel[0].GetComponent<UILabel>().text = "金币: [00ffff]+70";
                    break;
                    case 6:
                    case 12:
                        incomeLabel[0].GetComponent<UILabel>().text = "金币: [00ffff]+65";
                    break;
                    case 13:
                    case 14:
                        incomeLabel[0].GetComponent<UILabel>().text = "金币: [00ffff]+100";
                    break;
                }
                switch (chooseMap02.current_showMap)
                {
                    case 1:
                    case 7:
                        incomeLabel[1].GetComponent<UILabel>().text = "金币: [00ffff]+25";
                    break;
                    case 2:
                    case 8:
                        incomeLabel[1].GetComponent<UILabel>().text = "金币: [00ffff]+35";
                    break;
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                        incomeLabel[1].GetComponent<UILabel>().text = "金币: [00ffff]+40";
                    break;
                    case 13:
                    case 14:
                        incomeLabel[1].GetComponent<UILabel>().text = "金币: [00ffff]+50";
                    break;
                }
                switch (chooseMap02.current_showMap)
                {
                    case 7:
                    case 1:
                        incomeLabel[2].GetComponent<UILabel>().text = "金币: [00ffff]+15";
                    break;
                    case 6:
                    case 12:
                    case 13:
                    case 14:
                        incomeLabel[2].GetComponent<UILabel>().text = "金币: [00ffff]+30";
                    break;
                    default:
                        incomeLabel[2].GetComponent<UILabel>().text = "金币: [00ffff]+25";
                    break;
                }
            break;
        }
    }
}
