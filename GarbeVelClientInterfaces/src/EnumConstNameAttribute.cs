using System;

namespace GarbeVel.ClientInterfaces
{
  /// <summary>
  /// Names the constant that an enum member stands for (see GarbeVel_Enums.cs).
  /// </summary>
  [AttributeUsage(AttributeTargets.Field)]
  public class EnumConstNameAttribute : Attribute
  {
    private string constName;

    public EnumConstNameAttribute(string constName)
    {
      this.constName = constName;
    }
  }
}
