using System;
using System.Collections.Generic;

namespace FinalProject
{
  public class Board
  {
    private List<List<Position>> board;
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


    public void RemovePosition(int column) {

    }
    public char GetPosition(int column, int row)
    {
      return board[column][row].getCharacter();
    }
    public void printBoard()
    {
      Console.WriteLine();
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
