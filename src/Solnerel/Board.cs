/*
 * Keeps a 7-column by 6-row drop-style grid of Position cells and finds the empty cells where 'p'
 * or 'o' would complete four in a row. MovePosition stacks a piece on the lowest empty cell of a
 * column, which getHeight locates. EvaluateThreats rebuilds four shared sets by asking
 * CompletesFour, which adds CountInRow in both directions along each line. Callers run
 * EvaluateThreats before reading the sets through the getters.
 */
using System;
using System.Collections.Generic;

namespace FinalProject
{
  public class Board
  {
    /// <summary>
    /// Indexed [column][row], with row 0 at the bottom; 'x' marks an empty cell.
    /// </summary>
    private List<List<Position>> board;
    /// <summary>
    /// The getters return these same set objects, so each EvaluateThreats call clears the sets that
    /// callers hold.
    /// </summary>
    private HashSet<Position> player_threats;
    private HashSet<Position> opponent_threats;
    private HashSet<Position> player_immediate_threats;
    private HashSet<Position> opponent_immediate_threats;

    public Board()
    {
      player_threats = new HashSet<Position>();
      opponent_threats = new HashSet<Position>();
      player_immediate_threats = new HashSet<Position>();
      opponent_immediate_threats = new HashSet<Position>();
      board = new List<List<Position>>();
      for(int i = 0; i < 7; i++)
      {
        board.Add(new List<Position>());
        for (int j = 0; j < 6; j++)
        {
          board[i].Add(new Position(i,j,'x'));
        }
      }
    }

    public HashSet<Position> GetPlayerImmediateThreats()
    {
      return player_immediate_threats;
    }

    public HashSet<Position> GetOpponentImmediateThreats()
    {
      return opponent_immediate_threats;
    }

    public HashSet<Position> GetOpponentThreats()
    {
      return opponent_threats;
    }

    public HashSet<Position> GetPlayerThreats()
    {
      return player_threats;
    }


    public void MovePosition(int column, char character)
    {
      // getHeight returns 6 for a full column, so a move into a full column changes nothing.
      int row = getHeight(column);
      if (row < 6)
        board[column][row].setCharacter(character);
    }

    public int getHeight(int column)
    {
      int height = 0;
      // Cells fill from row 0 upward, so the first empty cell's row equals the number of pieces in
      // the column.
      while (height < 6 && board[column][height] != 'x')
        height++;
      return height;
    }

    public void EvaluateThreats()
    {
      player_threats.Clear();
      opponent_threats.Clear();
      player_immediate_threats.Clear();
      opponent_immediate_threats.Clear();
      for (int i = 0; i < 7; i++)
      {
        for (int j = getHeight(i); j < 6; j++)
        {
          Position p = board[i][j];
          if (CompletesFour(i, j, 'p'))
            (j == getHeight(i) ? player_immediate_threats : player_threats).Add(p);
          if (CompletesFour(i, j, 'o'))
            (j == getHeight(i) ? opponent_immediate_threats : opponent_threats).Add(p);
        }
      }
    }

    // true when a piece of this character on the empty square makes four in a row
    private bool CompletesFour(int column, int row, char character)
    {
      int[,] directions = { { 1, 0 }, { 0, 1 }, { 1, 1 }, { 1, -1 } };
      for (int d = 0; d < 4; d++)
      {
        int dc = directions[d, 0], dr = directions[d, 1];
        // The empty cell itself counts as one. A line scores when the runs of the character on
        // both sides add to three or more.
        if (1 + CountInRow(column, row, dc, dr, character) + CountInRow(column, row, -dc, -dr, character) >= 4)
          return true;
      }
      return false;
    }

    private int CountInRow(int column, int row, int dc, int dr, char character)
    {
      int count = 0;
      // Walks outward from the neighbouring cell until it reaches the grid edge or a cell holding
      // a different character.
      for (column += dc, row += dr; column >= 0 && column < 7 && row >= 0 && row < 6 && board[column][row] == character; column += dc, row += dr)
        count++;
      return count;
    }

    public void RemovePosition(int column) {

    }
    public char GetPosition(int column, int row)
    {
      return board[column][row].getCharacter();
    }
    public void printBoard()
    {
      Console.WriteLine();
      // Prints row 5 first, so the bottom row appears last and empty cells show as spaces.
      for (int i = 0; i < 6; i++)
      {
        for (int j = 0; j < 7; j++)
        {
          char c = board[j][5-i].getCharacter();
          c = (c == 'x') ? ' ' : c;
          Console.Write(" " + c);
        }
        Console.WriteLine();
      }
    }

    public void printNextOpen()
    {
      Console.WriteLine();
    }
  }
}
