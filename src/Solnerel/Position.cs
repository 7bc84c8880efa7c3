/*
 * Holds one grid cell's column and row, which stay fixed, and a character that can change. Each
 * Equals overload and each ==/!= operator compares characters only. As a result, different cells
 * holding the same piece compare equal, and a cell can be compared directly with a char such as
 * 'x'.
 */
namespace FinalProject {
  public class Position
  {
    private int column;
    private int row;
    private char character;
    public Position(int column, int row, char character)
    {
      this.column = column;
      this.row = row;
      this.character = character;
    }

    public int getColumn() {
      return column;
    }
    public int getRow()
    {
      return row;
    }
    public char getCharacter()
    {
      return character;  
    }
    public void setCharacter(char character)
    {
      this.character = character;
    }
    /// <summary>
    /// This overload does not override object.Equals, so HashSet&lt;Position&gt; still matches
    /// cells by reference.
    /// </summary>
    public bool Equals(Position p)
    {
      return p.character == character;
    }
    public bool Equals(char character)
    {
      return character == this.character;
    }                                            
    public static bool operator==(Position p, char character)
    {
      return p.character == character;
    }
    public static bool operator!=(Position p, char character)
    {
      return !(p.character == character);
    }
    public static bool operator==(char character, Position p)
    {
      return p.character == character;
    }
    public static bool operator!=(char character, Position p)
    {
      return !(p.character == character);
    }
    public static bool operator==(Position p1, Position p2)
    {
      return p1.character == p2.character;
    }
    public static bool operator!=(Position p1, Position p2)
    {
      return p1.character != p2.character;
    }
  }
}
