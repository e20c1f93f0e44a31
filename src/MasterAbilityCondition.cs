/*
 * One ability condition row, defaulting to ID 1, condition 1000 and value "0".
 */
namespace Galmeza
{
    public class MasterAbilityCondition
    {
        public int id = 1; // ID

        public int abilityCondId = 1000; // アビリティ条件ID

        public string abilityCondValue = "0"; // アビリティ条件値
    }
}
