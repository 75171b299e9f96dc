/*
 * Dialog for creating or editing an entry in public.ml_models. Template names come from a server
 * directory listing into the type combo, and selecting one turns the template file's lines into
 * AdvancedParam rows. When opened on an existing model, the constructor disables name and type and
 * applies the stored model_parameters to those rows. Saving checks the form, serializes the rows
 * through AgentArg, and runs an insert or an update chosen by isCreate.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace BRALEVAN.GeneralWindow
{
    /// <summary>
    /// Interaction logic for MLModelConfigWindow.xaml
    /// </summary>
    public partial class MLModelConfigWindow : Window
    {
        /// <summary>
        /// Create/edit flag. It selects insert or update on save and gates whether a type change
        /// rewrites name and description.
        /// </summary>
        bool isCreate = true;

        public MLModelConfigWindow()
        {
            InitializeComponent();
            GlobalVariables.enforceProperName(tbModelName);
            loadTemplates();


            isCreate = true;
        }

        /// <summary>
        /// Edit constructor: the name and type are fixed and their controls disabled, because the
        /// update only writes description and parameters.
        /// </summary>
        public MLModelConfigWindow(string model_name,string model_type,string model_description)
        {
            InitializeComponent();
            GlobalVariables.enforceProperName(tbModelName);
            loadTemplates();


            isCreate = false;
            cbModelType.IsEnabled = false;
            tbModelName.IsEnabled = false;


            // Any defaults written by the selection handler during loadTemplates (while isCreate
            // was still true) are overwritten here with the caller's values.
            tbModelName.Text = model_name;
            GlobalVariables.selectComboValue(cbModelType, model_type);
            tbModelDescription.Text = model_description;


            MetaData.AgentArg args;
            try
            {
                // Reads the stored parameter string for this model. Each parameter row that exists
                // at this point then pulls its value from the resulting AgentArg.
                args = new MetaData.AgentArg(GlobalVariables.getQueryValueTupleAbc("select model_parameters from public.ml_models where model_name='" + sqlText(model_name) + "'"));

                foreach (UserControls.AdvancedParam par in listParameters.Items)
                {
                    par.loadParam(args);
                }

            }
            catch (SystemException exp)
            {
                MaestroMessageBox.Show("Error", "Failed to load model parameters", exp.Message, exp.StackTrace, this);
            }
        }

        /// <summary>
        /// Doubles every single quote for use inside a SQL string literal (it's gives it''s). Null
        /// becomes empty.
        /// </summary>
        static string sqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Produces a single shell word: the value is wrapped in quotes, and each inner quote
        /// becomes '\'' so that a'b turns into 'a'\''b'.
        /// </summary>
        static string shellQuote(string value)
        {
            return "'" + (value ?? "").Replace("'", "'\\''") + "'";
        }

        /// <summary>
        /// Fills the type combo from a sorted listing of the template directory, skipping empty
        /// lines and trimming the rest, then selects the first entry.
        /// </summary>
        void loadTemplates()
        {
            try
            {
                GlobalVariables.CURSOR_BUSY();
                string result = GlobalVariables.zipUnCompress(MaestroService.MaestroServerRPC.client.runLocalShellGetCompressedResult(MaestroService.MaestroServerRPC.TOKEN, MaestroService.MaestroServerRPC.MUSER, "ls -1 $MAESTRO_ENGINE_HOME/server/pgsql/metadata/integrators/ml_templates | sort"));
                string[] models = result.Split('\n');
                foreach (string mod in models)
                {
                    if (!GlobalVariables.isNullOrEmpty(mod))
                    {
                        cbModelType.Items.Add(mod.Trim());
                    }
                    
                }
                GlobalVariables.CURSOR_ACTIVE();

                cbModelType.SelectedIndex = 0;
            }
            catch
            {
                // The cursor is restored here as well, because the exception may come after the
                // busy call.
                GlobalVariables.CURSOR_ACTIVE();
                MaestroMessageBox.Show("Error", "Cannot load machine learning model templates list", null, this);
            }
        }

        /// <summary>
        /// Clears the parameter rows and rebuilds them from the selected template. Each non-blank
        /// line gives an AdvancedParam from its first three '|'-separated fields, and
        /// whitespace-only lines are skipped. A line with fewer than three fields throws, and the
        /// rows already added remain.
        /// </summary>
        private void cbModelType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                GlobalVariables.CURSOR_BUSY();
                listParameters.Items.Clear();
                // The selected name is shell-quoted because it is appended to a file path in a
                // shell command.
                string result = GlobalVariables.zipUnCompress(MaestroService.MaestroServerRPC.client.runLocalShellGetCompressedResult(MaestroService.MaestroServerRPC.TOKEN, MaestroService.MaestroServerRPC.MUSER, "cat $MAESTRO_ENGINE_HOME/server/pgsql/metadata/integrators/ml_templates/" + shellQuote(GlobalVariables.getSelectedComboValue(cbModelType))));
                string[] res = result.Split('\n');

                foreach (string line in res)
                {
                    if (string.IsNullOrWhiteSpace(line))
                    {
                        continue;
                    }
                    string[] parts = line.Split('|');
                    UserControls.AdvancedParam param = new UserControls.AdvancedParam(parts[0], parts[1], parts[2]);
                    listParameters.Items.Add(param);
                }
                GlobalVariables.CURSOR_ACTIVE();
                // In edit mode the stored name and description stay untouched.
                if (isCreate)
                {
                    tbModelName.Text = GlobalVariables.getSelectedComboValue(cbModelType);
                    tbModelDescription.Text = tbModelName.Text;

                }


                
            }
            catch
            {
                GlobalVariables.CURSOR_ACTIVE();
                MaestroMessageBox.Show("Error", "Cannot load machine learning model template parameters list", null, this);

            }

        }


        /// <summary>
        /// Validation order: name, description, selected type, then more than three parameter rows.
        /// The first failure shows a message and stops.
        /// </summary>
        bool check()
        {
            if (GlobalVariables.isNullOrEmpty(tbModelName.Text))
            {
                MessageBox.Show("Invalid or missing name");
                return false;
            }


            if (GlobalVariables.isNullOrEmpty(tbModelDescription.Text))
            {
                MessageBox.Show("Invalid or missing description");
                return false;
            }


            if (cbModelType.SelectedIndex < 0)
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
        /// Serializes nothing itself; it only gathers each row's name and value text into a fresh
        /// AgentArg in list order.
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

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // check runs outside the try, so only the query building and execution below are
            // covered by the SystemException handler.
            if (check())
            {
                try
                {
                    string qu = "";
                    if (isCreate)
                    {
                        qu = "insert into public.ml_models(model_name,model_type,model_description,model_parameters,last_updated) values('" + sqlText(tbModelName.Text) + "','" + sqlText(GlobalVariables.getSelectedComboValue(cbModelType)) +
                                      "','" + sqlText(tbModelDescription.Text) + "','" + sqlText(getAgentArg().getArgData()) + "',current_timestamp)";
                    }
                    else
                    {
                        // The update is keyed by model_name and leaves model_type unchanged,
                        // matching the disabled type combo.
                        qu = "update public.ml_models set model_description='" + sqlText(tbModelDescription.Text) + "', model_parameters='" + sqlText(getAgentArg().getArgData()) + "', last_updated=current_timestamp where model_name='" + sqlText(tbModelName.Text) + "'";
                    }


                    long res = MaestroService.MaestroServerRPC.client.executeAbcQuery(MaestroService.MaestroServerRPC.TOKEN, MaestroService.MaestroServerRPC.MUSER, qu);
                    // Exactly 1 is treated as success and hides the dialog. Every other return
                    // value shows the error and keeps the form open.
                    if (res == 1)
                    {
                        MessageBox.Show("Saved\n" + tbModelName.Text, "Info");
                        this.Hide();
                    }
                    else
                    {
                        MessageBox.Show("Save ERROR\n" + tbModelName.Text, "ERROR");
                    }
                }
                catch (SystemException exp)
                {
                    MaestroMessageBox.Show("Error", "Failed to save ML model", exp.Message, exp.StackTrace, this);
                }

               

            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Hide();
        }
    }
}
