/*
 * Stores a join's type, target and expression; the constructor sets all three, replacing the field
 * defaults.
 */
namespace BRALEVAN.MetaData{
    public class JoinConditionData{
        public string joinType = "INNER";
        public string joinWith = "";
        public string joinExpression = "";

        public JoinConditionData(string join_type, string join_with, string join_expression){
            this.joinType = join_type;
            this.joinWith = join_with;
            this.joinExpression = join_expression;
        }
    }
}
