using System;
using System.Text;

namespace HelperExtensions
{
  /// <summary>
  /// http://stackoverflow.com/questions/2980783/is-there-any-way-to-add-to-base-class-enums-using-derived-classes
  /// 열거상수 확장
  /// - Int형 변환
  /// </summary>
  static class EnumExtensions
  {
    /// <summary>
    /// Convert.ToInt32 throws OverflowException for enum values outside the Int32 range.
    /// </summary>
    public static Int32 ToInt32(this Enum currentObject)
    {
      return Convert.ToInt32(currentObject);
    }
  }


  /// <summary>
  /// 테이블 확장
  /// - 더욱 짥은 식별명칭
  /// - intergar key를 사용할 경우 DF.DB_montbl.price.ToInt32() 불필요 (자동적으로 변환)
  /// </summary>
  static class TableExtensions
  {
    #region - DB.GetInt 표현을 더욱 다양하게 사용
    // DB
    public static int GetInt(this DF.TABLE currentTable, Enum e, int seq)
    {
      return DB.GetInt(currentTable, e, seq);
    }

    public static float GetFloat(this DF.TABLE currentTable, Enum e, int seq)
    {
      return DB.GetFloat(currentTable, e, seq);
    }

    public static string GetString(this DF.TABLE currentTable, Enum e, int seq, bool localization = true)
    {
      return DB.GetString(currentTable, e, seq, localization);
    }
    #endregion
  }
}
