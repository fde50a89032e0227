/*
 * Component carrying an integer Begin and End pair as plain read-write properties.
 */
using UnityEngine;


public class CommonServerBtnInfo : ComponentBase
{
  private int m_begin;
  public int Begin
  {
    get;
    set;
  }

  private int m_End;
  public int End
  {
    get;
    set;
  }
}
