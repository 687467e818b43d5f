namespace Telravex.Acs.Dal
{
    /// <summary>How often an item recurs: every Duration units of its duration modifier, Occurrences times.</summary>
    public class RecurringProfile
    {
        public long Id { get; set; }

        public long ShopId { get; set; }

        public string Name { get; set; }

        public int Duration { get; set; }

        public long DurationModifierId { get; set; }

        /// <summary>How many times an item on the profile is bought.</summary>
        public int Occurrences { get; set; }

        public bool Active { get; set; }
    }

    /// <summary>A unit of a recurring profile's duration, seeded by name: Day, Week, Month, Year.</summary>
    public class DurationModifier
    {
        public long Id { get; set; }

        public string Name { get; set; }
    }

    /// <summary>A product that can be bought on a recurring profile.</summary>
    public class RecurringProfileProduct
    {
        public long Id { get; set; }

        public long RecurringProfileId { get; set; }

        public long ProductId { get; set; }
    }
}
