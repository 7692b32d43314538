/// <summary>
/// Paired with a count in SetInterval, from the smallest unit to the largest.
/// </summary>
public enum IntervalUnit
{
    seconds, //!< seconds interval
    minutes, //!< minutes interval
    hours, // hours interval
    days, // days interval
}
