using System.Linq;
using UnityEngine;
using Xunit;

// The tests share the stand-in engine's one scene, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the scenes the example builds, through the stand-in engine, and reads the screen.
/// </summary>
public class GameTests
{
    const string Menu = "Menue\nshown: DefaultMenue SoundOn\nlistener: on";
    const string EmptyRow = ". . . . . . .";

    // Fills the board with no four: columns 1, 2, 5 and 6 yellow from the bottom, 3, 4 and 7 red.
    const string Draw = "133113311331244224422442577557755775666666";

    // Starts a game from the menu and drops coins into the columns given as digits.
    static string Game(string columns)
    {
        Program.Open();
        string screen = Program.Play("ToGame");
        foreach (char column in columns)
        {
            screen = Program.Play("Button" + column);
        }
        return screen;
    }

    // The board's rows, the top one first.
    static string[] Board(string screen)
    {
        return screen.Split('\n').Skip(2).Take(6).ToArray();
    }

    // Sets the cells, column and row with "y" for yellow, on a new game's master and runs a
    // frame, whose Update checks the board; returns the scene loaded then.
    static string SetCells(string cells)
    {
        Game("");
        GameMaster master = GameObject.Find("GameMaster").GetComponent<GameMaster>();
        foreach (string cell in cells.Split(' '))
        {
            master.SetField(cell[0] - '0', cell[1] - '0', cell.EndsWith("y") ? -1 : 1);
        }
        Application.Frame();
        return Application.loadedLevelName;
    }

    [Fact]
    public void TheMenuOpensOnItsDefaultPanel()
    {
        Assert.Equal(Menu, Program.Open());
    }

    [Fact]
    public void OptionsCreditsAndDefaultEachShowTheirPanelAlone()
    {
        Program.Open();
        Assert.Contains("shown: OptionMenue SoundOn\n", Program.Play("Options"));
        Assert.Contains("shown: Credits SoundOn\n", Program.Play("Credits"));
        Assert.Contains("shown: DefaultMenue SoundOn\n", Program.Play("Default"));
    }

    [Fact]
    public void SoundFlipsTheLabelAndListenerAndLivesOnIntoTheGame()
    {
        Program.Open();
        Assert.Equal("Menue\nshown: DefaultMenue SoundOff\nlistener: off", Program.Play("Sound"));
        Assert.EndsWith("listener: off", Program.Play("ToGame"));
    }

    [Fact]
    public void ToGameStartsAnEmptyBoardWithYellowToMove()
    {
        Assert.All(Board(Game("")), row => Assert.Equal(EmptyRow, row));
        Assert.Equal(-1, UI_Game.Move);
    }

    [Fact]
    public void ACoinRestsInTheLowestFreeSlotAndAFullColumnDropsNothing()
    {
        string[] board = Board(Game("11"));
        Assert.Equal("R . . . . . .", board[4]);
        Assert.Equal("Y . . . . . .", board[5]);
        string full = Game("111111");
        Assert.Equal(full, Program.Play("Button1"));
    }

    [Fact]
    public void TheTurnMarkerShowsTheSideToMove()
    {
        Assert.Contains("shown: YellowsTurn\n", Game(""));
        Assert.Contains("shown: RedsTurn\n", Program.Play("Button1"));
    }

    [Theory]
    [InlineData("1122334", "yellow")]
    [InlineData("71726354", "red")]
    // The last coin makes four and fills the top row.
    [InlineData("133113311361244224422442577557755775666663", "red")]
    public void FourInARowLoadsWinWithTheWinnersImage(string columns, string winner)
    {
        Assert.Equal("Win\nshown: img_Winner (" + winner + ")\nlistener: on", Game(columns));
    }

    [Fact]
    public void AFullBoardWithNoFourLoadsTied()
    {
        Assert.Equal("Tied\nshown:\nlistener: on", Game(Draw));
    }

    [Fact]
    public void BackMenueReturnsToTheMenu()
    {
        Game("1");
        Assert.Equal(Menu, Program.Play("BackMenue"));
    }

    [Theory]
    [InlineData("1122334")]
    [InlineData(Draw)]
    public void AgainStartsANewGameAndMenuReturnsToTheMenu(string columns)
    {
        Game(columns);
        string again = Program.Play("Again");
        Assert.StartsWith("Game\nshown: YellowsTurn\n", again);
        Assert.All(Board(again), row => Assert.Equal(EmptyRow, row));
        Game(columns);
        Assert.Equal(Menu, Program.Play("Menu"));
    }

    [Theory]
    [InlineData("35 45 55 65", "Win")]
    [InlineData("62 63 64 65", "Win")]
    [InlineData("00 11 22 33", "Win")]
    [InlineData("60 51 42 33", "Win")]
    [InlineData("03 14 25", "Game")]
    [InlineData("05 15 25 45", "Game")]
    public void CheckWinFindsFourInEachDirectionAtTheEdgesAndNothingLess(string cells, string scene)
    {
        Assert.Equal(scene, SetCells(cells));
    }

    [Theory]
    [InlineData("00 10y 20 30y 40 50y 60", "Tied")]
    [InlineData("00 10y 20 30y 40 50y", "Game")]
    [InlineData("05 15y 25 35y 45 55y 65", "Game")]
    public void CheckTiedNeedsTheWholeTopRow(string cells, string scene)
    {
        Assert.Equal(scene, SetCells(cells));
    }
}
