namespace Telravex.Acs.Dal
{
    /// <summary>How often an item recurs: every Duration units of its duration modifier.</summary>
    public class RecurringProfile
    {
        public long Id { get; set; }

        public long ShopId { get; set; }

        public string Name { get; set; }

        public int Duration { get; set; }

        public long DurationModifierId { get; set; }

        public bool Active { get; set; }
    }

    /// <summary>A unit of a recurring profile's duration (day, week, month...).</summary>
    public class DurationModifier
    {
        public long Id { get; set; }

        public string Name { get; set; }
    }
}
