/*
 * Preprocessing step whose execute builds a SqlDataflow that selects everything from
 * CHARGE_TYPE_Q. It declares the four columns ID, LINE, COLSORT and VALUE, then appends the
 * dataflow's processed output to the step's own sql.
 */
using Steps.Cache.DataFlow.Transform_local;
using Steps.Cache.DataFlow.Source;
using Steps.Cache.DataFlow.Target;
namespace Steps {
    public class P10000370T : Common.AbstractPreProcessingStep {
        public P10000370T ( ) {

        }
        public override void execute() {
            var sqlDataflow = new SqlDataflow("transform-tlocal", runId, "CHARGE_TYPE_Q", "CACHE", stepId, "INPUT STAGE TRANSFORMED DF");
            sqlDataflow.sql.Append("SELECT * FROM CHARGE_TYPE_Q;");
            // The integer columns get 0 as the third argument; only VALUE gets 100.
            sqlDataflow.addColumn("ID","INT",0,0,false,"","",false,false);
            sqlDataflow.addColumn("LINE","INT",0,0,false,"","",false,false);
            sqlDataflow.addColumn("COLSORT","INT",0,0,false,"","",false,false);
            sqlDataflow.addColumn("VALUE","VARCHAR",100,0,false,"","",false,false);
            // Output is appended, so it follows whatever the step's sql already holds.
            this.sql.Append(sqlDataflow.process());
        }
    }
}
