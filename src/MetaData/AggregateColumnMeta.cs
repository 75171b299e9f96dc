/*
 * Holds one column's mapping for an aggregate step: input name and type, output name and type,
 * whether the column is aggregated and with which aggregate. getAggregateMetaColumnUI builds an
 * AggregateColumnMetaUI around this same instance. clone makes a separate object with identical
 * field values.
 */
using BRALEVAN.UserControls;
using System.Collections.Generic;

namespace BRALEVAN.MetaData
{
    public class AggregateColumnMeta
    {
        public string inputColumnName;
        public string inputDataType;
        public string outputColumnName;
        public string outputDataType;
        public bool isAggregate;

        /// <summary>
        /// Defaults to empty, but the constructor always overwrites it with its argument.
        /// </summary>
        public string aggregateName = "";

        public AggregateColumnMeta(string input_column_name, string input_data_type, string output_column_name, string output_data_type,  bool is_aggregate, string aggregate_name)
        {
            this.inputColumnName = input_column_name;
            this.inputDataType = input_data_type;
            this.outputColumnName = output_column_name;
            this.outputDataType = output_data_type;
            this.isAggregate = is_aggregate;
            this.aggregateName = aggregate_name;
        }

        public AggregateColumnMetaUI getAggregateMetaColumnUI(StepItem step, List<FunctionData> aggregateList) { 
            return new AggregateColumnMetaUI(step, this, aggregateList);
        }

        public AggregateColumnMeta clone()
        {
            return new AggregateColumnMeta(this.inputColumnName, this.inputDataType, this.outputColumnName, this.outputDataType, this.isAggregate, this.aggregateName);
        }
    }
}
