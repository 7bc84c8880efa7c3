/*
 * Tests drive the game two ways: MainTests pipes text into Main through Console and checks the
 * printed output, while BoardTests builds boards from move strings via Play and checks the chosen
 * column, threat sets and column heights. Threat sets are read only after EvaluateThreats.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace FinalProject.Tests
{
  // Main reads and writes Console: its tests stay in this one class so they never run in parallel.
  public class MainTests
  {
    static string Run(string input)
    {
      var output = new StringWriter();
      Console.SetIn(new StringReader(input));
      Console.SetOut(output);
      MainClass.Main(new string[0]);
      return output.ToString();
    }

    [Theory]
    [InlineData("1\n0\n", "p4")]
    [InlineData("2\n0\n", "p?")]
    public void OpensByTurn(string input, string expected)
    {
      Assert.Equal(expected, Run(input));
    }

    [Fact]
    public void AnswersEachMoveUntilZero()
    {
      // Moves 4, 3 and 4 each get one digit; the 5 after the 0 adds nothing, so exactly three
      // digits follow p?.
      Assert.Matches("^p\\?[1-7]{3}$", Run("2\n4\n3\n4\n0\n5\n"));
    }
  }

  public class BoardTests
  {
    // pieces as pairs of character and column index, e.g. "p0o3"
    static Board Play(string moves)
    {
      Board board = new Board();
      // Each pair is piece then column digit, so "p0o3" drops p in column 0 and o in column 3; the
      // length must be even.
      for (int i = 0; i < moves.Length; i += 2)
        board.MovePosition(moves[i + 1] - '0', moves[i]);
      return board;
    }

    static bool Has(HashSet<Position> set, int column, int row)
    {
      return set.Any(p => p.getColumn() == column && p.getRow() == row);
    }

    [Fact]
    public void WinsWhenItCan()
    {
      // p holds columns 0 to 2 on the bottom row, so column 3 completes four.
      Board board = Play("p0o0p1o1p2o5");
      int prev = 4;
      Assert.Equal(3, MainClass.get_move(ref board, ref prev));
    }

    [Fact]
    public void BlocksThreeInAColumn()
    {
      Board board = Play("o6p0o6p1o6");
      int prev = 4;
      Assert.Equal(6, MainClass.get_move(ref board, ref prev));
    }

    [Fact]
    public void FindsAcrossThreatWithGap()
    {
      Board board = Play("p0p1p3");
      board.EvaluateThreats();
      Assert.True(Has(board.GetPlayerImmediateThreats(), 2, 0));
      Assert.Empty(board.GetOpponentImmediateThreats());
    }

    [Fact]
    public void DiagonalThreatBecomesImmediateWhenPlayable()
    {
      // o sits at (0,0), (1,1) and (2,2), but column 3 is empty, so (3,3) is a threat not yet
      // playable.
      Board board = Play("o0p1o1o2p2o2");
      board.EvaluateThreats();
      Assert.True(Has(board.GetOpponentThreats(), 3, 3));
      Assert.Empty(board.GetOpponentImmediateThreats());

      // Three pieces fill column 3 rows 0 to 2, making (3,3) the next landing cell.
      board.MovePosition(3, 'p');
      board.MovePosition(3, 'o');
      board.MovePosition(3, 'p');
      board.EvaluateThreats();
      Assert.True(Has(board.GetOpponentImmediateThreats(), 3, 3));
      Assert.False(Has(board.GetOpponentThreats(), 3, 3));
    }

    [Fact]
    public void FullColumnTakesNothing()
    {
      // The seventh drop meets a full column: height stays 6 and row 5 keeps the sixth piece, o.
      Board board = Play("p0o0p0o0p0o0p0");
      Assert.Equal(6, board.getHeight(0));
      Assert.Equal('o', board.GetPosition(0, 5));
    }
  }
}
