/*
 * Dialog for creating or editing a row in public.ml_feature_transformation. Both constructors fill
 * the type combo from a server-side directory listing of template files. Choosing a type reads
 * that template file and builds one AdvancedParam row per line. In edit mode, the constructor then
 * locks name and type and overlays the stored parameter values from the database onto those rows.
 * Save validates the form, packs the rows into an AgentArg, and sends an insert or an update
 * depending on isCreate, then hides the window on success.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for MLFeatureConfigWindow.xaml
    /// </summary>
    public partial class MLFeatureConfigWindow : Window
    {
        /// <summary>
        /// True for a new record and false when opened on an existing one. It decides between
        /// insert and update on save, and whether a type change overwrites the name and description
        /// boxes.
        /// </summary>
        bool isCreate = true;

        public MLFeatureConfigWindow()
        {
            InitializeComponent();
            GlobalVariables.enforceProperName(tbTransName);
            loadTemplates();


            isCreate = true;
        }

        /// <summary>
        /// Edit mode: the record key and type come from the caller, and the controls that hold them
        /// are disabled. The update built on save only changes the description and parameters.
        /// </summary>
        public MLFeatureConfigWindow(string trans_name, string trans_type, string model_description)
        {
            InitializeComponent();
            GlobalVariables.enforceProperName(tbTransName);
            loadTemplates();


            isCreate = false;
            cbTransType.IsEnabled = false;
            tbTransName.IsEnabled = false;


            // If the selection handler runs inside loadTemplates, isCreate is still true from its
            // initializer, so the template name fills both boxes. These assignments replace those
            // defaults with the stored values.
            tbTransName.Text = trans_name;
            GlobalVariables.selectComboValue(cbTransType, trans_type);
            tbTransDescription.Text = model_description;


            MetaData.AgentArg args;
            try
            {
                // Stored parameters are fetched by name, and each parameter row present at this
                // point takes its value through loadParam. The name goes through sqlText, so a
                // quote inside it stays part of the literal.
                args = new MetaData.AgentArg(GlobalVariables.getQueryValueTupleAbc("select trans_parameters from public.ml_feature_transformation where trans_name='" + sqlText(trans_name) + "'"));
                
                foreach (UserControls.AdvancedParam par in listParameters.Items)
                {
                    par.loadParam(args);
                }
            }
            catch (SystemException exp)
            {
                // Only SystemException-derived failures land here. The window stays open with
                // whatever values the rows already hold.
                MaestroMessageBox.Show("Error", "Failed to load feature transformation parameters", exp.Message, exp.StackTrace, this);
            }
        }

        /// <summary>
        /// Escapes a value for a single-quoted SQL literal by doubling each quote, so it's becomes
        /// it''s. Null is treated as an empty string.
        /// </summary>
        static string sqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Wraps a value in single quotes for the shell, closing and reopening the quote around
        /// each embedded quote: a'b becomes 'a'\''b', and null becomes ''.
        /// </summary>
        static string shellQuote(string value)
        {
            return "'" + (value ?? "").Replace("'", "'\\''") + "'";
        }

        /// <summary>
        /// Lists the template directory through the remote shell, sorted by name, and adds each
        /// non-empty trimmed line as a combo item.
        /// </summary>
        void loadTemplates()
        {
            try
            {
                GlobalVariables.CURSOR_BUSY();
                // The command output comes back compressed and must be unzipped before it can be
                // split into lines.
                string result = GlobalVariables.zipUnCompress(MaestroService.MaestroServerRPC.client.runLocalShellGetCompressedResult(MaestroService.MaestroServerRPC.TOKEN, MaestroService.MaestroServerRPC.MUSER, "ls -1 $MAESTRO_ENGINE_HOME/server/pgsql/metadata/integrators/ml_feature_transform | sort"));
                string[] transTemplates = result.Split('\n');
                foreach (string transform in transTemplates)
                {
                    if (!GlobalVariables.isNullOrEmpty(transform))
                    {
                        cbTransType.Items.Add(transform.Trim());
                    }

                }
                GlobalVariables.CURSOR_ACTIVE();

                cbTransType.SelectedIndex = 0;
            }
            catch
            {
                // The busy cursor was already set before the failing call, so it is reset here
                // before the error is shown.
                GlobalVariables.CURSOR_ACTIVE();
                MaestroMessageBox.Show("Error", "Cannot load machine learning model templates list", null, this);
            }
        }

        /// <summary>
        /// Rebuilds the parameter list from the template file named by the selected type. Each
        /// non-blank line is split on '|' and its first three fields go to a new AdvancedParam, so
        /// a|b|c gives AdvancedParam(a, b, c). A line with fewer than three fields throws into the
        /// catch, keeping the rows added so far.
        /// </summary>
        private void cbModelType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                GlobalVariables.CURSOR_BUSY();
                listParameters.Items.Clear();
                // The type name becomes part of a file path inside a shell command, so it is
                // quoted as one argument.
                string result = GlobalVariables.zipUnCompress(MaestroService.MaestroServerRPC.client.runLocalShellGetCompressedResult(MaestroService.MaestroServerRPC.TOKEN, MaestroService.MaestroServerRPC.MUSER, "cat $MAESTRO_ENGINE_HOME/server/pgsql/metadata/integrators/ml_feature_transform/" + shellQuote(GlobalVariables.getSelectedComboValue(cbTransType))));
                string[] res = result.Split('\n');

                foreach (string line in res)
                {
                    if (line.Trim().Length == 0)
                        continue;
                    string[] parts = line.Split('|');
                    UserControls.AdvancedParam param = new UserControls.AdvancedParam(parts[0], parts[1], parts[2]);
                    listParameters.Items.Add(param);
                }
                


                GlobalVariables.CURSOR_ACTIVE();
                
                // Only new records take the template name as their default name and description.
                if (isCreate)
                {
                    tbTransName.Text = GlobalVariables.getSelectedComboValue(cbTransType);
                    tbTransDescription.Text = tbTransName.Text;

                }
            }
            catch
            {
                GlobalVariables.CURSOR_ACTIVE();
                MaestroMessageBox.Show("Error", "Cannot load machine learning model template parameters list", null, this);
            }

        }



        /// <summary>
        /// Shows a message and returns false at the first failing rule: a name, a description, a
        /// selected type, then at least four parameter rows.
        /// </summary>
        bool check()
        {
            if (GlobalVariables.isNullOrEmpty(tbTransName.Text))
            {
                MessageBox.Show("Invalid or missing name");
                return false;
            }


            if (GlobalVariables.isNullOrEmpty(tbTransDescription.Text))
            {
                MessageBox.Show("Invalid or missing description");
                return false;
            }


            if (cbTransType.SelectedIndex < 0)
            {
                MessageBox.Show("Invalid or missing model type");
                return false;
            }


            if (listParameters.Items.Count <= 3)
            {
                MessageBox.Show("Invalid or missing parameters");
                return false;
            }


            return true;
        }

        /// <summary>
        /// Adds one name/value pair per parameter row, in list order, using the current text of
        /// each row's name and value boxes.
        /// </summary>
        MetaData.AgentArg getAgentArg()
        {
            MetaData.AgentArg result = new MetaData.AgentArg();
            foreach (UserControls.AdvancedParam par in listParameters.Items)
            {
                result.addArg(par.tbName.Text, par.tbValue.Text);
            }
            return result;
        }

        /// <summary>
        /// Builds an insert for new records or an update keyed by name. Every text value passes
        /// through sqlText, parameters are serialized by getArgData, and last_updated is set with
        /// current_timestamp.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (check())
                {
                    string qu = "";
                    if (isCreate)
                    {
                        qu = "insert into public.ml_feature_transformation(trans_name,trans_type,trans_description,trans_parameters,last_updated) values('" + sqlText(tbTransName.Text) + "','" + sqlText(GlobalVariables.getSelectedComboValue(cbTransType)) +
                                      "','" + sqlText(tbTransDescription.Text) + "','" + sqlText(getAgentArg().getArgData()) + "',current_timestamp)";
                    }
                    else
                    {
                        qu = "update public.ml_feature_transformation set trans_description='" + sqlText(tbTransDescription.Text) + "', trans_parameters='" + sqlText(getAgentArg().getArgData()) + "', last_updated=current_timestamp where trans_name='" + sqlText(tbTransName.Text) + "'";
                    }


                    long res = MaestroService.MaestroServerRPC.client.executeAbcQuery(MaestroService.MaestroServerRPC.TOKEN, MaestroService.MaestroServerRPC.MUSER, qu);
                    // Only a result of exactly 1 counts as saved and hides the window. Any other
                    // value reports an error and leaves the dialog open for another try.
                    if (res == 1)
                    {
                        MessageBox.Show("Saved\n" + tbTransName.Text, "Info");
                        this.Hide();
                    }
                    else
                    {
                        MessageBox.Show("Save ERROR\n" + tbTransName.Text, "ERROR");
                    }
                }
            }
            catch
            {
                // This catch takes any exception, including ones raised inside check or
                // getAgentArg.
                MaestroMessageBox.Show("Error", "Cannot save feature transformation", null, this);
            }



        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Hide rather than Close keeps the window object alive for its owner.
            this.Hide();
        }
    }
}
