/*
 * Holds a variable's name and default value, which start as "$VAR" and "NULL"; clone returns a new
 * instance carrying the same two strings.
 */
namespace BRALEVAN.MetaData {
    public class JobVariable {
        public string variableName         = "$VAR";
        public string variableDefaultValue = "NULL";

        public JobVariable() {
            variableName         = "$VAR";
            variableDefaultValue = "NULL";
        }

        public JobVariable(string name, string value){
            this.variableName         = name;
            this.variableDefaultValue = value;
        }
        
        public JobVariable clone() {
            return new JobVariable(this.variableName, this.variableDefaultValue);
        }
    }
}
