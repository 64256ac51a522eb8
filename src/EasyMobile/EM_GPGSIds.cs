/*
 * Defines fifteen achievement ids and one leaderboard id as string constants in one static class.
 * Because they are const, their values are compiled into any code that uses them, so changing one
 * needs those callers rebuilt.
 */
namespace EasyMobile
{
    public static class EM_GPGSIds
    {
        public const string achievement_top_raider = "ACHIEVEMENT_ID_TOP_RAIDER";

        /// <summary>
        /// This is the only leaderboard id; every other constant here carries the ACHIEVEMENT_ID_
        /// prefix.
        /// </summary>
        public const string leaderboard_rank = "LEADERBOARD_ID_RANK";

        public const string achievement_stormfriend = "ACHIEVEMENT_ID_STORMFRIEND";

        public const string achievement_glory_of_the_gods = "ACHIEVEMENT_ID_GLORY_OF_THE_GODS";

        public const string achievement_cathal = "ACHIEVEMENT_ID_CATHAL";

        public const string achievement_breaker_of_the_chakravyuh = "ACHIEVEMENT_ID_BREAKER_OF_THE_CHAKRAVYUH";

        public const string achievement_achilles_of_the_east = "ACHIEVEMENT_ID_ACHILLES_OF_THE_EAST";

        public const string achievement_great_warlord = "ACHIEVEMENT_ID_GREAT_WARLORD";

        public const string achievement_mighty_duncan = "ACHIEVEMENT_ID_MIGHTY_DUNCAN";

        public const string achievement_veteran_hunter = "ACHIEVEMENT_ID_VETERAN_HUNTER";

        public const string achievement_savior_of_life = "ACHIEVEMENT_ID_SAVIOR_OF_LIFE";

        public const string achievement_warrior_before_time = "ACHIEVEMENT_ID_WARRIOR_BEFORE_TIME";

        public const string achievement_master_of_bushis = "ACHIEVEMENT_ID_MASTER_OF_BUSHIS";

        public const string achievement_master_craftsman = "ACHIEVEMENT_ID_MASTER_CRAFTSMAN";

        public const string achievement_finding_infinity = "ACHIEVEMENT_ID_FINDING_INFINITY";

        public const string achievement_doodle_god = "ACHIEVEMENT_ID_DOODLE_GOD";
    }
}
