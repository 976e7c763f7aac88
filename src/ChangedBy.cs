/*
 * Holds a single process-wide Name, created eagerly and reached only through GetInstance; any
 * caller may reassign it.
 */
namespace SolmeLor
{
    /// <summary>
    /// 変更者名（プロセス全体で一つ）
    /// </summary>
    public class ChangedBy
    {
        private static readonly ChangedBy instance = new ChangedBy();

        public string Name { get; set; } = "CardFeliceInternal";

        private ChangedBy()
        {
        }

        public static ChangedBy GetInstance()
        {
            return instance;
        }
    }
}
