/*
 * Checks a whole project, collects one message per faulty object keyed by object ID, and mirrors
 * them into a DevExpress TreeList. StartValidation moves the previous results to ItemsOld, then
 * walks project settings, input and output IOs, the module on each slot with its inputs, outputs
 * and parameters, and the common settings nodes. It also refreshes constant definitions and access
 * flags and rewrites each output IO's ConnectedModuleOutput, so it changes project state as well
 * as reading it. ShowItemsInTreeList must run after it: it keeps tree nodes of objects still
 * reported, deletes the others and appends nodes for new messages.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using MxUtils;

namespace PcTool8620
{
    public class MxProjectValidator
    {

        //Properties_________________________________...
        private MxProject m_Project;
        /// <summary>
        /// Results of the latest StartValidation keyed by object ID; null until the first run.
        /// </summary>
        private MxProjectValidatorItemCollection m_Items;
        /// <summary>
        /// Results of the run before; ShowItemsInTreeList takes tree nodes from here, and null
        /// means the tree is rebuilt from scratch.
        /// </summary>
        private MxProjectValidatorItemCollection m_ItemsOld;

        //Constructors_________________________________...
        public MxProjectValidator(MxProject Project)
        {
            m_Project = Project;
            // A validator without a project is rejected at once with a plain Exception.
            if (m_Project == null)
            {
                throw new Exception();
            }

            m_Items = null;
            m_ItemsOld = null;

        }//New
        //Properties_________________________________...
        public MxProjectValidatorItemCollection Items
        {
            get
            {
                return m_Items;
            }
        }//Items

        public MxProjectValidatorItemCollection ItemsOld
        {
            get
            {
                return m_ItemsOld;
            }
        }//ItemsOld


        //Functions_________________________________...
        private void AddNewItem(MxBase Object, int ObjectId, string Text)
        {
            // Only the first message per object ID is kept; later ones for the same object are
            // dropped silently. Number follows insertion order, so with two items stored the next
            // gets 3.
            if (m_Items.ContainsKey(ObjectId))
                return;

            MxProjectValidatorItem MxPVI_new =
                new MxProjectValidatorItem(Object, ObjectId, Text);

            MxPVI_new.Number = m_Items.Count + 1;

            m_Items.Add(ObjectId, MxPVI_new);

        }//AddNewItem
        /// <summary>
        /// Same rule as the overload above, for targets given as an object type rather than an
        /// MxBase instance, such as the configuration name setting.
        /// </summary>
        private void AddNewItem(MxProjectValidatorItemObjectType ObjectType, int ObjectId, string Text)
        {
            if (m_Items.ContainsKey(ObjectId))
                return;
            
            MxProjectValidatorItem MxPVI_new =
                new MxProjectValidatorItem(ObjectType, ObjectId, Text);

            MxPVI_new.Number = m_Items.Count + 1;

            m_Items.Add(ObjectId, MxPVI_new);
        }//AddNewItem

        public void StartValidation()
        {
            //Do Validation
            //_________________________________...
            MxDataLinkDescriptorList MxDDLDList = null;
            
            // The previous collection is kept, not cleared, because ShowItemsInTreeList needs its
            // tree nodes to update the view in place.
            m_ItemsOld = m_Items;
            m_Items = new MxProjectValidatorItemCollection();


            //...Project Settings
            //_____________________________________
            if (m_Project.Settings["ConfigName"].GetValue().Trim() == "")
            {
                //Config name not set
                AddNewItem(MxProjectValidatorItemObjectType.ProjectSettings_ConfigName, m_Project.ObjectId_ProjectSettings_ConfigName, GlobalData.I.LngS("Project_Validation_ProjectSettings_ConfigName_Empty"));
            }


            //...Project.Inputs
            //_____________________________________
            foreach (KeyValuePair<string, MxIOGroup> KVP_MxIOGroup in m_Project.Inputs.GroupCollection)
            {
                MxIOGroup MxIOG = KVP_MxIOGroup.Value;

                foreach (KeyValuePair<string, MxIO> KVP_MxIO in MxIOG.IOCollection)
                {
                    MxIO MxI = KVP_MxIO.Value;


                    // IOs without a type description are skipped with no check.
                    if (MxI.MxDDIOType != null)
                    {
                        // If the IO's number is not among those its type allows, the IO is
                        // reported and its parameters are not checked.
                        if (MxI.MxDDIOType.IONumbersCollection.List.Contains(MxI.Number) == false)
                        {
                            //Item IOType not valid
                            AddNewItem((MxBase)MxI, MxI.ObjectId, GlobalData.I.LngS("Project_Validation_Input_TypeNotValid"));
                            continue;
                        }
                        
                        MxI.Parameters.UpdateConstantDefinitions();
                        this.ValidateParameters(MxI.Parameters);
                    }

                    


                }//foreach Project.Inputs.MxIO

            }


            //...Project.Outputs
            //_____________________________________
            foreach (KeyValuePair<string, MxIOGroup> KVP_MxIOGroup in m_Project.Outputs.GroupCollection)
            {
                MxIOGroup MxIOG = KVP_MxIOGroup.Value;

                foreach (KeyValuePair<string, MxIO> KVP_MxIO in MxIOG.IOCollection)
                {
                    // The assignment below clears ConnectedModuleOutput on every output IO, typed
                    // or not, before any check; the slot pass then uses it to spot a second module
                    // output writing to the same IO, so this loop must run before the slots.
                    MxIO MxI = KVP_MxIO.Value;

                    //--> Update: ConnectedModuleOutput
                    MxI.ConnectedModuleOutput = null;



                    if (MxI.MxDDIOType != null)
                    {
                        if (MxI.MxDDIOType.IONumbersCollection.List.Contains(MxI.Number) == false)
                        {
                            //Item IOType not valid
                            AddNewItem((MxBase)MxI, MxI.ObjectId, GlobalData.I.LngS("Project_Validation_Output_TypeNotValid"));
                            continue;
                        }

                        MxI.Parameters.UpdateConstantDefinitions();
                        this.ValidateParameters(MxI.Parameters);

                    }

                }//foreach Project.Outputs.MxIO

            }//Project.Outputs


            //...Project.Slots
            //_____________________________________
            int iSlotCount = 0;
            foreach (KeyValuePair<string, MxSlot> KVP_MxSlot in m_Project.Slots.SlotCollection)
            {
                iSlotCount++;

                MxSlot MxS = KVP_MxSlot.Value;
                MxModule MxMod = null;

                // Null entries and slots without a module add nothing.
                if (MxS == null)
                {
                    continue;
                }



                //...Module on slot
                //.............................................
                MxMod = MxS.MxModule;
                if (MxMod == null)
                {
                    //Nothing to validate
                    continue;
                }

                
                //Update ConstantDefinitions of BackLinked Objects
                MxMod.UpdateConstantDefinitionsOfLinkedObjects();


                //Update Constant Definitions
                MxMod.Parameters.UpdateConstantDefinitions();



                //...Module.Module Input
                //.............................................
                foreach (KeyValuePair<string, MxModuleInput> KVP_MxMI in MxMod.ModuleInputs)
                {
                    MxModuleInput MxMI = KVP_MxMI.Value;

                    //Update
                    MxUtilities.UpdateAccessFlags(MxMI);
                    // Access flags are recomputed before Visible is read; hidden inputs are never
                    // reported.
                    if (MxMI.Visible == false)
                    {
                        continue;
                    }



                    //Connection
                    //........................................
                    if (MxMI.DataLinkDescriptor.Source == MxDataLinkDescriptor.DLDSource.NotConnected)
                    {
                        //not connected
                        if (MxMI.MxDDModuleInput.ConnRequired == true)
                        {
                            //...required
                            AddNewItem((MxBase)MxMI, MxMI.ObjectId, GlobalData.I.LngS("Project_Validation_ModuleInput_NotConnected"));
                        }
                        else
                        {
                            //...not to connect
                            continue;
                        }
                    }
                    else
                    {
                        //connected
                        MxDDLDList = m_Project.GetDataLinkDescriptorSourceList(MxMI.MxDDModuleIO.DataLinks, false);

                        // A connected input must use one of the sources its description's
                        // DataLinks allow, and that source must be enabled; each input yields at
                        // most one message, and input parameters are not validated.
                        if (m_Project.IsDataLinkDescriptorInList(MxMI.DataLinkDescriptor, MxDDLDList) == false)
                        {
                            //Item IOType not valid
                            AddNewItem((MxBase)MxMI, MxMI.ObjectId, GlobalData.I.LngS("Project_Validation_ModuleInput_ConnectionNotValid"));
                        }
                        else
                        {
                            //Check if source item is enabled
                            if (m_Project.IsDataLinkDescriptorSourceEnabled(MxMI.DataLinkDescriptor) == false)
                            {
                                AddNewItem((MxBase)MxMI, MxMI.ObjectId, GlobalData.I.LngS("Project_Validation_ModuleInput_ConnectionSourceNotEnabled"));
                            }
                            else
                            {
                                //Source Item -> OK. No check for Module Input parameters!
                                continue;
                            }
                        }
                    }




                }//Module Inputs
                

                //...Module.Module Output
                //.............................................
                foreach (KeyValuePair<string, MxModuleOutput> KVP_MxMO in MxMod.ModuleOutputs)
                {
                    MxModuleOutput MxMO = KVP_MxMO.Value;

                    //Update
                    MxUtilities.UpdateAccessFlags(MxMO);
                    // Hidden and unconnected outputs are passed over without messages.
                    if (MxMO.Visible == false)
                    {
                        continue;
                    }



                    //Connection
                    //........................................
                    if (MxMO.DataLinkDescriptor.Source == MxDataLinkDescriptor.DLDSource.NotConnected)
                    {
                        //Output not connected 
                        continue;
                    }
                    else
                    {
                        //connected
                        MxDDLDList = m_Project.GetDataLinkDescriptorSinkList(MxMO.MxDDModuleIO.DataLinks, false);

                        // The target must be one of the sinks the description's DataLinks allow;
                        // only then do the single-connection and enabled checks follow.
                        if (m_Project.IsDataLinkDescriptorInList(MxMO.DataLinkDescriptor, MxDDLDList) == false)
                        {
                            //Item IOType not valid
                            AddNewItem((MxBase)MxMO, MxMO.ObjectId, GlobalData.I.LngS("Project_Validation_ModuleOutput_ConnectionNotValid"));
                        }

                        
                        else
                        {
                            // Special check: IO Outputs can have only one connection
                            if (MxMO.DataLinkDescriptor.Source == MxDataLinkDescriptor.DLDSource.Output)
                            {
                                // An IO output accepts one module output: the first in slot order
                                // claims it through ConnectedModuleOutput, and a later one is
                                // reported and skips the enabled check. If modules in two slots
                                // both write to the same output, only the second slot's output
                                // gets the message. The claim is made before the enabled check, so
                                // it holds even when that sink is then reported as disabled.
                                MxIO MxIO_Output = m_Project.GetOutput(MxMO.DataLinkDescriptor);
                                if (MxIO_Output != null)
                                {
                                    if (MxIO_Output.ConnectedModuleOutput != null)
                                    {
                                        AddNewItem((MxBase)MxMO, MxMO.ObjectId, GlobalData.I.LngS("Project_Validation_ModuleOutput_ConnectionSinkAlreadyConnected"));
                                        continue;
                                    }
                                    else
                                    {
                                        MxIO_Output.ConnectedModuleOutput = MxMO;
                                    }
                                }
                            }//... end Special check

                            //Check if target item is enabled
                            if (m_Project.IsDataLinkDescriptorSinkEnabled(MxMO.DataLinkDescriptor) == false)
                            {
                                // A disabled sink yields a message; an enabled one ends this
                                // output's checks, as output parameters are not validated.
                                AddNewItem((MxBase)MxMO, MxMO.ObjectId, GlobalData.I.LngS("Project_Validation_ModuleOutput_ConnectionSinkNotEnabled"));
                            }
                            else
                            {
                                //Target Item -> OK. No check for Module Output parameters!
                                continue;
                            }
                        }
                    }



                }//Module Outputs


                //...Module.Params
                //.............................................
                this.ValidateParameters(MxMod.Parameters);




            }//m_Project.Slots.SlotCollection




            //...Project Common Settings
            //_____________________________________
            foreach (KeyValuePair<string, MxCommonSettingsNode> KVP_MxCSN in m_Project.CommonSettings.CommonSettingsNodes)
            {
                // Each common settings node has its constant definitions refreshed before its
                // parameters are validated, as for the IOs and modules above.
                MxCommonSettingsNode MxCSN = KVP_MxCSN.Value;

                //...Params
                MxCSN.Parameters.UpdateConstantDefinitions();
                this.ValidateParameters(MxCSN.Parameters);

            }//m_Project.CommonSettings.CommonSettingsNodes

        }//StartValidation


        /// <summary>
        /// Dispatches by exact runtime type name, so only MxParameter and MxParameterGroup entries
        /// are checked here; other types, including MxParameterDosingEvents at this level, are
        /// passed over.
        /// </summary>
        private void ValidateParameters(MxParameters Parameters)
        {
            foreach (KeyValuePair<string, MxParameterBase> KVP_MxPB in Parameters.ParameterCollection)
            {
                if (KVP_MxPB.Value.GetType().Name == "MxParameter")
                {
                    //Parameter
                    MxParameter MxP = (MxParameter)KVP_MxPB.Value;
                    this.ValidateParameter(MxP);
                }
                else if (KVP_MxPB.Value.GetType().Name == "MxParameterGroup")
                {
                    //ParameterGroup
                    MxParameterGroup MxPG = (MxParameterGroup)KVP_MxPB.Value;
                    this.ValidateParameterGroup(MxPG);
                }
            }//foreach
        }//ValidateParameters

        private void ValidateParameterGroup(MxParameterGroup PG)
        {
            // A hidden group hides its whole subtree, so nested parameters and groups are not
            // visited. Nested groups recurse, and dosing events are handled only inside a group.
            MxUtils.MxUtilities.UpdateAccessFlags((MxParameterBase)PG);
            if (PG.Visible == false)
                return;

            foreach (KeyValuePair<string, MxParameterBase> KVP_MxPB in PG.ParameterCollection)
            {
                if (KVP_MxPB.Value.GetType().Name == "MxParameter")
                {
                    //Parameter
                    this.ValidateParameter((MxParameter)KVP_MxPB.Value);
                }
                else if (KVP_MxPB.Value.GetType().Name == "MxParameterGroup")
                {
                    //ParameterGroup
                    this.ValidateParameterGroup((MxParameterGroup)KVP_MxPB.Value);
                }
                else if (KVP_MxPB.Value.GetType().Name == "MxParameterDosingEvents")
                {
                    //ParameterGroup
                    this.ValidateParameterDosingEvents((MxParameterDosingEvents)KVP_MxPB.Value);
                }
            }//foreach
        }//ValidateParameterGroup

        private void ValidateParameter(MxParameter P)
        {
            //Update
            MxUtilities.UpdateAccessFlags(P);
            if (P.Visible == false)
            {
                return;
            }

            // On failure the parameter's LastValidationError, read right after IsValueValid,
            // becomes the message text.
            if (P.IsValueValid() == false)
            {
                AddNewItem((MxBase)P, P.ObjectId, P.LastValidationError);
            }

        }//ValidateParameter

        /// <summary>
        /// Visible dosing events are checked week by week and day by day, skipping disabled days
        /// and events. Every error is filed under the ObjectId of the whole DosingEvents parameter,
        /// so AddNewItem keeps only the first error found and drops the later ones.
        /// </summary>
        private void ValidateParameterDosingEvents(MxParameterDosingEvents DosingEvents)
        {
            //Update: Access Flags
            MxUtilities.UpdateAccessFlags(DosingEvents);

            //Handling of access flags
            if (DosingEvents.Visible == false)
            {
                return;
            }


            foreach (KeyValuePair<int, MxDosingEventWeek> KVP_Week in DosingEvents.Weeks)
            {
                MxDosingEventWeek MxWeek = KVP_Week.Value;

                foreach (KeyValuePair<int, MxDosingEventDay> KVP_Day in MxWeek.Days)
                {
                    MxDosingEventDay MxDay = KVP_Day.Value;

                    if (MxDay.Enabled == false)
                    {
                        //Day not enabled -> skip
                        continue;
                    }

                    string sDayText = "";

                    //Find day text
                    switch (MxDay.Id)
                    {
                        // Day ids 1 to 7 map to Monday to Sunday; any other id leaves the day text
                        // empty in the messages.
                        case 1:
                            sDayText = GlobalData.I.LngS("Project_DosingEvent_Monday");
                            break;
                        case 2:
                            sDayText = GlobalData.I.LngS("Project_DosingEvent_Tuesday");
                            break;
                        case 3:
                            sDayText = GlobalData.I.LngS("Project_DosingEvent_Wednesday");
                            break;
                        case 4:
                            sDayText = GlobalData.I.LngS("Project_DosingEvent_Thursday");
                            break;
                        case 5:
                            sDayText = GlobalData.I.LngS("Project_DosingEvent_Friday");
                            break;
                        case 6:
                            sDayText = GlobalData.I.LngS("Project_DosingEvent_Saturday");
                            break;
                        case 7:
                            sDayText = GlobalData.I.LngS("Project_DosingEvent_Sunday");
                            break;
                    }

                    //Process events
                    foreach (KeyValuePair<int, MxDosingEvent> KVP_Event in MxDay.Events)
                    {
                        MxDosingEvent MxEvent = KVP_Event.Value;

                        if (MxEvent.Enabled == false)
                        {
                            //Event not enabled -> skip
                            continue;
                        }

                        //Validate: start time
                        System.Text.RegularExpressions.Regex MxRegEx =
                            new System.Text.RegularExpressions.Regex("\\b(0[0-9]|1[0-9]|2[0-3])(\\:)(0[0-9]|1[0-9]|2[0-9]|3[0-9]|4[0-9]|5[0-9])\\b");

                        // The pattern accepts two-digit 24-hour times from 00:00 to 23:59. The
                        // whole string must equal the match: "07:30" passes, while "7:30",
                        // "24:00", "07:30 " and an empty string fail.
                        string sStartAsString = MxEvent.StartAsString;

                        System.Text.RegularExpressions.Match MxM = MxRegEx.Match(sStartAsString);

                        // An empty match or one differing from the string marks the start time
                        // invalid; the duration check below runs regardless, with inclusive
                        // bounds, so for a range of 5 to 60 the value 60 passes, 61 fails and the
                        // message shows "5 - 60".
                        if ((MxM.Value == "") || (MxM.Value != sStartAsString))
                        {
                            //Event start time not valid!
                            this.AddNewItem((MxBase)DosingEvents, DosingEvents.ObjectId,
                                GlobalData.I.LngS("Project_Validation_DosingEventError_StartTime_NotValid",
                                                  MxEvent.Id.ToString(),
                                                  sDayText,
                                                  MxWeek.Id.ToString()));
                        }



                        //Validate: duration
                        if ((MxEvent.Duration < DosingEvents.MxDDParameterDosingEvents.DurationMin) || (MxEvent.Duration > DosingEvents.MxDDParameterDosingEvents.DurationMax))
                        {
                            //Event not in range!

                            string sMinMax = DosingEvents.MxDDParameterDosingEvents.DurationMin.ToString() + " - " + DosingEvents.MxDDParameterDosingEvents.DurationMax.ToString(); 

                            //y = event, t = day, z = week
                            this.AddNewItem((MxBase)DosingEvents, DosingEvents.ObjectId,
                                GlobalData.I.LngS("Project_Validation_DosingEventError_Duration_NotValid",
                                                  MxEvent.Id.ToString(),
                                                  sDayText,
                                                  MxWeek.Id.ToString(),
                                                  sMinMax));
                        }

                    }//foreach


                }//foreach
            }//foreach


        }//ValidateParameterDosingEvents



        /// <summary>
        /// Requires a prior StartValidation; otherwise m_Items is null, the loop throws and the
        /// catch shows the error row.
        /// </summary>
        public void ShowItemsInTreeList(TreeList TL)
        {
            KeyValuePair<int, MxProjectValidatorItem> KVP_PVI;
            TreeListNode TLN;


            try
            {

                //TreeList nothing to draw
                if (TL == null)
                    return;

                //Clear View -----------------------
                TL.BeginUpdate();

                // Without an earlier run all nodes are cleared; otherwise old items still reported
                // hand their node to the new item, whose number, text and tag are rewritten, and
                // nodes of items no longer reported are deleted.
                if (m_ItemsOld == null)
                {
                    //everything to add
                    TL.ClearNodes();
                }
                else
                {
                    //update
                    foreach (KeyValuePair<int, MxProjectValidatorItem> MyKVP_Old_PVI in m_ItemsOld)
                    {
                        KVP_PVI = MyKVP_Old_PVI;
                        if (m_Items.ContainsKey(KVP_PVI.Value.ObjectId))
                        {
                            //Activate Old Nodes
                            m_Items[KVP_PVI.Value.ObjectId].Node = KVP_PVI.Value.Node;
                            m_Items[KVP_PVI.Value.ObjectId].Node[0] = m_Items[KVP_PVI.Value.ObjectId].Number.ToString();
                            m_Items[KVP_PVI.Value.ObjectId].Node[1] = m_Items[KVP_PVI.Value.ObjectId].Text;
                            m_Items[KVP_PVI.Value.ObjectId].Node.Tag = m_Items[KVP_PVI.Value.ObjectId].ObjectId;
                        }
                        else
                        {
                            //remove old nodes
                            if (KVP_PVI.Value.Node != null)
                            {
                                TL.DeleteNode(KVP_PVI.Value.Node);
                            }
                        }
                    }
                }




                //Append New nodes -----------------------
                foreach (KeyValuePair<int, MxProjectValidatorItem> KVP_PVI2 in m_Items)
                {
                    KVP_PVI = KVP_PVI2;

                    // Items that got a node above are skipped; the rest get a new row of number
                    // and text, tagged with the object ID so a selected row can be traced back to
                    // its object.
                    if (KVP_PVI.Value.Node != null)
                    {
                        //Node already exsists -----------------------
                        continue;
                    }

                    TLN = TL.AppendNode(new object[] {	KVP_PVI.Value.Number.ToString(),
                                                        KVP_PVI.Value.Text
                    },
                    null);

                    TLN.Tag = KVP_PVI.Value.ObjectId;

                    KVP_PVI.Value.Node = TLN;
                }


                TL.EndUpdate(); //End Success

            }
            catch
            {
                // After any failure the view is reset to a single row with a localized error text;
                // errors during this reset are ignored.
                TL.EndUpdate();
                try
                {
                    //Reset view to default
                    TL.ClearNodes();

                    //Show info that there is an error with the view
                    TL.AppendNode(new object[] {"",
												GlobalData.I.LngS("Project_Validation_DockPanel_ErrorView_ShowItemsInTreeList")
											},
                    null);
                }
                catch { }

                //Abort
                TL.EndUpdate();
            }
        }//ShowItemsInTreeList



    }
}
