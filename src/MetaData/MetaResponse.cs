/*
 * Turns a compressed reply into lists of data and debug rows plus a status. The constructor
 * uncompresses the bytes, reads the status, data and debug arguments through AgentArg, decodes
 * each comma-separated row, and sets initializd only if every step succeeded. The other methods
 * read that state, joining rows with newlines or checking the status.
 */
using System.Collections.Generic;
using BRALEVAN.Support;

namespace BRALEVAN.MetaData {
    public class MetaResponse {
        public bool initializd = false;

        public List<string> data  = new List<string>();
        public List<string> debug = new List<string>();

        private string status = "FAILED";

        /// <summary>
        /// Any exception leaves initializd false and status "FAILED", so isSuccess returns false;
        /// rows added before the failure stay in the lists.
        /// </summary>
        public MetaResponse(byte[] compressed_data){
            try{

                AgentArg agt = new AgentArg(GlobalVariables.zipUnCompress(compressed_data));

                string debug_string = Crypt.B64_Decode(agt.getArgValue("debug"));
                string data_string  = Crypt.B64_Decode(agt.getArgValue("data"));               

                this.status = agt.getArgValue("status");

                // Splitting an empty string still gives one empty piece, which is decoded and
                // added too.
                string[] data_array = data_string.Split(',');
                foreach(string row in data_array){
                    string r = Crypt.B64_Decode(row);
                    this.data.Add(r);
                }

                string[] debug_array = debug_string.Split(',');
                foreach(string row in debug_array){
                    this.debug.Add(Crypt.B64_Decode(row));
                }
                this.initializd = true;

            } catch {}
        }

        public string getDataLines(){
            string output = "";
            foreach(string row in data){
                // The separator depends on output length, not position, so empty leading rows add
                // nothing: ["", "a"] gives "a".
                if(output.Length > 0) {
                    output = output + "\n" + row;
                } else {
                    output = row;
                }
            }
            return output;
        }
        public string getDebugLines(){
            string output = "";
            foreach(string row in debug){
                if(output.Length > 0) {
                    output = output + "\n" + row;
                } else {
                    output = row;
                }
            }
            return output;
        }

        public bool isSuccess(){
            if(GlobalVariables.match(this.status, "COMPLETE")){
                return true;
            }
            return false;
        }

        public string getSummary(){
            return "Success:" + "\n"
                    + isSuccess().ToString() + "\n\n\n"
                    + "Data:" + "\n"
                    + this.getDataLines() +  "\n\n\n"
                    + "Debug:" + "\n"
                    + this.getDebugLines();
        }
    }
}
