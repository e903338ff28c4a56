/*
 * Declares a page type with no members beyond what UIBasePage provides.
 */
using UnityEngine;

public class PageUnitCombine : UIBasePage
{
}
