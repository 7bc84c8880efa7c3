/*
 * Plays seven-column four-in-a-row over the console, one digit character per move. Main reads
 * whether to move first and then loops. It records each opponent digit as an 'o' piece, lets
 * get_move choose a reply from Board's threat sets, places that reply as 'p' and echoes it.
 * Columns are 1-based on the console and 0-based inside.
 */
using System;
using System.Collections.Generic;

namespace FinalProject
{
  class MainClass
  {

    static public void record_move(ref Board board, int opp_move)
    {
      board.MovePosition(opp_move, 'o');
    }

    /// <summary>
    /// Chooses by priority: an own win now, then a block of an opponent's immediate win, then space
    /// under a farther opponent threat, then an own threat. After those come a column near prev,
    /// then any column that is not full. When a set is scanned, the first element it enumerates
    /// wins.
    /// </summary>
    static public int get_move(ref Board board, ref int prev)
    {
      board.EvaluateThreats();
      HashSet<Position> my_immediates = board.GetPlayerImmediateThreats();
      HashSet<Position> opp_immediates = board.GetOpponentImmediateThreats();
      HashSet<Position> my_threats = board.GetPlayerThreats(); 
      HashSet<Position> opp_threats = board.GetOpponentThreats();
      string output = "My Immediate threats: ";

      foreach(Position p in my_immediates)
      {
        output += "(" + p.getColumn() + ", " + p.getRow() + ", " + p.getCharacter() + ") ";
      }
      output += " " + board.getHeight(3) + "\nOpp Immediate threats: ";
      foreach(Position p in opp_threats)
      {
        output += "(" + p.getColumn() + ", " + p.getRow() + ", " + p.getCharacter() + ") ";
      }

      foreach (Position p in my_immediates)
      {
        return p.getColumn();
      }

      //block opponent immediates, if they exist
      foreach (Position p in opp_immediates)
      {
        return p.getColumn(); // block it!
      }

      // block danger spots, those above opp_threats
      HashSet<int> bad_cols = new HashSet<int>();
      HashSet<int> unsafe_cols = new HashSet<int>();
      foreach (Position p in opp_threats)
      {
        // A threat one row above the height would become playable right after a piece lands there,
        // for example height 2 with the threat at row 3.
        if (p.getRow() - board.getHeight(p.getColumn()) == 1)
          unsafe_cols.Add(p.getColumn());
        else
          bad_cols.Add(p.getColumn());
      }

      foreach (int col in bad_cols)
      {
        if (!unsafe_cols.Contains(col))
          return col;
      }

      foreach (Position p in my_threats)
      {
        if (p.getRow() - board.getHeight(p.getColumn()) == 1)
          unsafe_cols.Add(p.getColumn()); // don't put any pieces here
      }

      foreach (Position p in my_threats)
      {
        if (!unsafe_cols.Contains(p.getColumn()))
          return p.getColumn();
      }

      foreach (Position p in my_threats)
      {
        if (!unsafe_cols.Contains(p.getColumn()))
          return p.getColumn();
      }

      //move in next column over, attempt to build a column in the next one and the 1st one
      Random rnd = new Random();
      int next_col = rnd.Next(0, 7);
      for (int i = 0; i <= 3; ++i)
      {
        // (next_col + i) % 3 ranges from 0 to 2, so this tries prev-1, prev or prev+1. With prev 4
        // and next_col 5, i=0 gives 5.
        int n_col = (next_col + i) % 3 + prev - 1;
        n_col = n_col % 7;
        // Row 5 is the top row, so an empty cell there means the column is not full.
        if (board.GetPosition(n_col, 5) == 'x')
        {
          bool is_safe = true;
          foreach (int col in unsafe_cols)
          {
            if (col == n_col)
              is_safe = false;
          }
          if (is_safe)
            return n_col;
        }
      }

      if (board.GetPosition(next_col, 5) == 'x')
        return next_col;

      for (next_col = 0; next_col < 7; ++next_col)
        if (board.GetPosition(next_col, 5) == 'x')
          return next_col;

      return 1;
    }
    public static void Main(string[] args)
    {
      Board board = new Board();
      Console.Write("p");
      // Subtracting 48, the code of '0', turns a digit character into its value. A 1 means moving
      // first in column index 3, which is printed as 4.
      int go_first = Console.Read()-48;
      int first_move = 3;
      int prev_move = 4;
      if (go_first == 1)
      {
        first_move = 3; // pick column n
        board.MovePosition(first_move, 'p');
        Console.Write(first_move+1);
      }
      else if (go_first == 2)
      {
        Console.Write("?");
      }

      int opp_move;
      while(true)
      {

        opp_move = Console.Read()-48;
        // Characters below '0', such as line breaks, are skipped, and '0' ends the game.
        if (opp_move <= -1)
          continue;
        if (opp_move == 0)
          break;
        opp_move = opp_move -1;
        record_move(ref board, opp_move);
        int move = get_move(ref board, ref prev_move);
        board.MovePosition(move, 'p');
        Console.Write(move + 1);
      }

    }
  }
}
