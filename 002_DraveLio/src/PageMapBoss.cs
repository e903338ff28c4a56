/*
 * Declares a page type that adds nothing to the base page.
 */
using UnityEngine;

public class PageMapBoss : UIBasePage {

}
