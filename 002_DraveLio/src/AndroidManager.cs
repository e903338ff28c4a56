/*
 * Declares an empty class with no fields or behavior.
 */
using UnityEngine;

public class AndroidManager {}
