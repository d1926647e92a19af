/*
 * Assigns fixed integer values to ten kinds; None is zero, so an unset MType defaults to None.
 */
namespace KMeasures;

public enum MType
{
    None = 0,
    Point = 1,
    Line = 2,
    Circle = 3,
    PpDist = 4,
    PlDist = 5,
    LlDist = 6,
    Intersection = 7,
    InterAngle = 8,
    FootPoint = 9,
}
