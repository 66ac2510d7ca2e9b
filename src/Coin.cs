/*
 * Holds a coin's colour, column and row; slot triggers raise the row as it falls, and Placed
 * writes all three to GameMaster's board.
 */
using UnityEngine;

public class Coin : MonoBehaviour {

    public int row;
    public int coloumn;
    public int colour;
    public GameObject master;
    public GameObject lower;
    public bool enter;

    public void Set(int colour, int coloumn)
    {
        this.colour = colour;
        this.coloumn = coloumn;
    }

    public void Placed()
    {
        master.GetComponent<GameMaster>().SetField(coloumn, row, colour);
    }
}
