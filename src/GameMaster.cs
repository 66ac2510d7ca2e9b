/*
 * Holds the 7 by 6 board that placed coins write into and checks it every frame, loading the Win
 * scene on four in a row or Tied on a full board. CheckWin visits each filled cell and runs the
 * step helpers its bounds guards admit, each comparing three further cells with that cell's value;
 * the first match ends the scan.
 */
using UnityEngine;
using System;

public class GameMaster : MonoBehaviour {



    /// <summary>
    /// Indexed [column, row]; 0 is empty, any other value is the colour a Coin reports (UI_Game
    /// hands out 1 or -1); CheckTied treats row 0 as the last row a column fills.
    /// </summary>
    private int[,] field;   //[,] 2dim array, jagged array [][]
    private int fieldWidth = 7;
    private int fieldHeight = 6;

    // Use this for initialization
    void Start () {
        field = new int[fieldWidth, fieldHeight];
        //clear Array
        for (int col = 0; col < fieldWidth; col++)
        {
            for (int row = 0; row < fieldHeight; row++)
            {
                field[col, row] = 0;
            }
        }

        // Applies the flag of a SoundScript kept alive across scene loads to this scene's main
        // camera listener; without such an object the listener stays as the scene has it.
        if (GameObject.Find("GameObject") != null)
        {
            SoundScript soundScript = GameObject.Find("GameObject").GetComponent<SoundScript>();
            soundScript.Init();
        }
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Checked every frame, so a win or full board loads its scene as soon as it appears; the
        // tie is checked only when there is no win, so a win on a full board loads Win.
        if (!CheckWin())
        {
            CheckTied();
        }
	}

    public void BackMenue()
    {
        Application.LoadLevel("Menue");
    }

    public void SetField(int x, int y, int coin)
    {
        field[x, y] = coin;
    }

    /// <summary>
    /// A column is full once its row 0 is non-zero; the board counts as tied only when all seven
    /// are, so one empty top cell keeps the game going.
    /// </summary>
    public void CheckTied()
    {
        bool tied = true;

        for (int i = 0; i < fieldWidth; i++)
        {
            if(field[i,0] == 0)
            {
                tied = false;
                break;
            }
        }

        if (tied)
        {
            Application.LoadLevel("Tied");
        }
    }


    public bool CheckWin()
    {
        bool won = false;


        for (int i = 0; i < fieldWidth; i++)
        {
            for (int j = 0; j < fieldHeight; j++)
            {
                if (field[i, j] !=0)
                {

                    // Each guard keeps the three further cells on the board: i<4 allows x+3 ≤ 6,
                    // j<3 allows y+3 ≤ 5, and i>2 or j>2 allow stepping back to 0. Example: 1s
                    // from (2,4) to (5,4) are found at i=2, j=4 by the horizontal +1 check.
                    if(i<4 && j < 3)
                    {
                        won = CheckDiagonalSameDirection(i, j, field[i, j], 1);
                    }
                    if (j > 2 && i < 4 && !won)
                    {
                        won = CheckDiagonalDifferentDirection(i, j, field[i, j], 1);
                    }
                    if (j < 3 && i > 2 && !won)
                    {
                        won = CheckDiagonalDifferentDirection(i, j, field[i, j], -1);
                    }
                    if (j < 3 && !won)
                    {
                        won = CheckVertical(i, j, field[i, j], 1);
                    }
                    if (i < 4 && !won)
                    {
                        won = CheckHorizontal(i, j, field[i, j], 1);
                    }
                    if (i > 2 && j > 2 && !won)
                    {
                        won = CheckDiagonalSameDirection(i, j, field[i, j], -1);
                    }
                    if (i > 2 && !won)
                    {
                        won = CheckHorizontal(i, j, field[i, j], -1);
                    }
                    if (j > 3 && !won)
                    {
                        won = CheckVertical(i, j, field[i, j], -1);
                    }

                    if (won)
                    {
                        Application.LoadLevel("Win");
                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Steps x and y together three times from the start cell, whose value the caller passes as
    /// coin, stopping at the first mismatch; from (1,1) with direction 1 it reads (2,2), (3,3),
    /// (4,4).
    /// </summary>
    public bool CheckDiagonalSameDirection(int x, int y, int coin, int direction)
    {
        bool won = true;
        int count = 0;

        while(count < 3 && won != false)
        {
            x += direction;
            y += direction;

            won = field[x, y] == coin;
            count+= 1;
        }
        return won;
    }

    /// <summary>
    /// Moves x by positivX and y the opposite way: from (0,5) with 1 it reads (1,4), (2,3), (3,2).
    /// </summary>
    public bool CheckDiagonalDifferentDirection(int x, int y, int coin, int positivX)
    {
        bool won = true;
        int negativeY = positivX * -1;

        for (int count = 0; count < 3 && won != false;  count++)
        {
            x += positivX;
            y += negativeY;
            won = field[x, y] == coin;
        }
        return won;
    }
    
    public bool CheckHorizontal(int x, int y, int coin, int direction)
    {
        bool won = true;
        int count = 0;
        int column = x + direction;

        while (count < 3 && won != false)
        {
            won = field[column, y] == coin;
            count += 1;
            column += direction;
        }
        return won;
    }

    public bool CheckVertical(int x, int y, int coin, int direction)
    {
        bool won = true;
        int count = 0;
        int row = y + direction;

        while (count < 3 && won != false)
        {
            won = field[x, row] == coin;
            count += 1;
            row += direction;
        }
        return won;
    }
}
