/*
 * Works out whether module IOs and parameters are shown and editable, and looks up the constant
 * definitions that control whether they are shown. The public UpdateAccessFlags overloads read the
 * element's show-if descriptor and choose which set of definitions to test: none, the parent
 * group's, the parent parameters', the parent module's, or those reached through a module input's
 * data link. Every path ends in one of MxProjectGuiHolder's two UpdateAccessFlags methods.
 * FindConstantDefinition splits on the same contexts but returns one named definition instead of
 * updating flags.
 */
using System;

namespace MxUtils
{
    using PcTool8620;

    static class MxUtilities
    {
        /// <summary>
        /// A module IO supports only the ParentModule and ModuleInput contexts. With any other
        /// context, neither update runs and the existing flags stay as they were.
        /// </summary>
        public static void UpdateAccessFlags(MxModuleIOBase ModuleIO)
        {
            if (ModuleIO.ShowIfDefinedDescriptor == null)
            {
                UpdateAccessFlags_(ModuleIO);
            }
            else
            {
                if (ModuleIO.ShowIfDefinedDescriptor.DefineContext == MxConstants.MxDDDefineContextTypes.ParentModule)
                {
                    UpdateAccessFlags_(ModuleIO, ModuleIO.ParentModule.Parameters.MxConstantDefinitions);
                }
                else if (ModuleIO.ShowIfDefinedDescriptor.DefineContext == MxConstants.MxDDDefineContextTypes.ModuleInput)
                {
                    // Reaches the definitions through the module input that the descriptor names,
                    // not through the module's own parameters.
                    UpdateAccessFlags_(ModuleIO, ModuleIO.ParentModule);
                } 
                //else default wird immer angezeigt!
            }
        }

        /// <summary>
        /// Parameters also support the ParentParamGroup and ParentParams contexts. When a needed
        /// parent group or module is null, the code falls back to the update that checks access
        /// level only. That update clears HideDueConstantDefinition, so the parameter's visibility
        /// then depends on access level alone.
        /// </summary>
        public static void UpdateAccessFlags(MxParameterBase P)
        {
            if (P.ShowIfDefinedDescriptor == null)
            {
                UpdateAccessFlags_(P);
            }
            else
            {
                if (P.ShowIfDefinedDescriptor.DefineContext == MxConstants.MxDDDefineContextTypes.ParentParamGroup)
                {
                    if (P.ParentParameterGroup != null)
                    {
                        UpdateAccessFlags_(P, P.ParentParameterGroup.MxConstantDefinitions);
                    }
                    else
                    {
                        UpdateAccessFlags_(P);
                    }
                }
                else if (P.ShowIfDefinedDescriptor.DefineContext == MxConstants.MxDDDefineContextTypes.ParentParams)
                {
                    UpdateAccessFlags_(P, P.ParentParameters.MxConstantDefinitions);
                }
                else if (P.ShowIfDefinedDescriptor.DefineContext == MxConstants.MxDDDefineContextTypes.ParentModule)
                {
                    if (P.ParentModule != null)
                    {
                        UpdateAccessFlags_(P, P.ParentModule.Parameters.MxConstantDefinitions);
                    }
                    else
                    {
                        UpdateAccessFlags_(P);
                    }
                }
                else if (P.ShowIfDefinedDescriptor.DefineContext == MxConstants.MxDDDefineContextTypes.ModuleInput)
                {
                    if (P.ParentModule != null)
                    {
                        UpdateAccessFlags_(P, P.ParentModule);
                    }
                    else
                    {
                        UpdateAccessFlags_(P);
                    }
                }
                //else default wird immer angezeigt!
            }
        }

        private static void UpdateAccessFlags_(MxProjectGuiHolder Obj)
        {
            Obj.UpdateAccessFlags();
        }

        /// <summary>
        /// Takes the definitions set already chosen by the caller. The module-input path below ends
        /// here as well.
        /// </summary>
        private static void UpdateAccessFlags_(MxProjectGuiHolder Obj, MxConstantDefinitions CDs)
        {
            Obj.UpdateAccessFlags(CDs);
        }

        /// <summary>
        /// Requires the ModuleInput context and throws a bare Exception for any other. The
        /// definitions are resolved through the link first and then applied.
        /// </summary>
        private static void UpdateAccessFlags_(MxProjectGuiHolder Obj, MxModule Module)
        {
            if (Obj.ShowIfDefinedDescriptor.DefineContext != MxConstants.MxDDDefineContextTypes.ModuleInput)
            {
                throw new Exception();
            }

            MxConstantDefinitions Params = FindConstantDefinitions(Obj.ShowIfDefinedDescriptor, Module);

            UpdateAccessFlags_(Obj, Params);
        }

        /// <summary>
        /// Follows the module input named by DefineModuleIOId to its data source. For an Input
        /// source it returns the linked project IO's parameter definitions. For a ModuleOutput
        /// source it returns the definitions of the module in the linked slot. If the input id is
        /// unknown, or the target IO or module is not found, it returns a new empty set, so callers
        /// always receive a non-null set.
        /// </summary>
        private static MxConstantDefinitions FindConstantDefinitions(MxDDDefinedConstDescriptor DCD, MxModule Module)
        {
            if (DCD.DefineContext != MxConstants.MxDDDefineContextTypes.ModuleInput)
            {
                throw new Exception();
            }

            MxModuleInput I = null;
            if (Module.ModuleInputs.ContainsKey(DCD.DefineModuleIOId))
            {
                I = Module.ModuleInputs[DCD.DefineModuleIOId];

                // Only the Input and ModuleOutput sources are followed. Any other source falls
                // through to the empty set at the end.
                if (I.DataLinkDescriptor.Source == MxDataLinkDescriptor.DLDSource.Input)
                {
                    MxIO IO = Module.MxProject.Inputs.GetMxIO(I.DataLinkDescriptor.IOGroupType, I.DataLinkDescriptor.IOID);
                    if (IO != null)
                    {
                        return IO.Parameters.MxConstantDefinitions;
                    }
                }
                else if (I.DataLinkDescriptor.Source == MxDataLinkDescriptor.DLDSource.ModuleOutput)
                {
                    MxModule M = Module.MxProject.Slots.GetModule(I.DataLinkDescriptor.SlotID);
                    if (M != null)
                    {//immer den default wert nehmen falls sich der modul über seinen eigenen modul-Output selbst konfiguriert!
                        // A reference comparison. A module linked to its own output gets an empty
                        // set rather than its own definitions.
                        if (M == Module)
                        {
                            return new MxConstantDefinitions();
                        }
                        return M.Parameters.MxConstantDefinitions;
                    }
                }
            }

            return new MxConstantDefinitions();
        }

        /// <summary>
        /// Returns the definition named by DefineConstant in the chosen context. It returns null
        /// when the name is empty, the needed parent argument is null, or the context matches no
        /// case.
        /// </summary>
        public static MxConstantDefinition FindConstantDefinition(MxDDDefinedConstDescriptor DCD, MxModule ParentModule, MxParameters ParentParams, MxParameterGroup ParentParamGroup)
        {
            // Checked before the switch, so an empty name returns null in every context,
            // ModuleInput included.
            if (DCD.DefineConstant == "")
            {
                return null;//ganz wichtig für Defaultwert!!!
            }

            switch (DCD.DefineContext)
            {
                case MxConstants.MxDDDefineContextTypes.ParentParamGroup:
                    if (ParentParamGroup == null)return null;
                    return ParentParamGroup.MxConstantDefinitions.GetConstantDefinition(DCD.DefineConstant);
                case MxConstants.MxDDDefineContextTypes.ParentParams:
                    if (ParentParams == null) return null;
                    return ParentParams.MxConstantDefinitions.GetConstantDefinition(DCD.DefineConstant);
                case MxConstants.MxDDDefineContextTypes.ParentModule:
                    if (ParentModule == null) return null;
                    return ParentModule.Parameters.MxConstantDefinitions.GetConstantDefinition(DCD.DefineConstant);
                // ParentParams and ParentParamGroup are ignored here. If the link cannot be
                // resolved, the lookup runs against an empty definitions set.
                case MxConstants.MxDDDefineContextTypes.ModuleInput:
                    if (ParentModule == null) return null;
                    MxConstantDefinitions Params = FindConstantDefinitions(DCD, ParentModule);
                    return Params.GetConstantDefinition(DCD.DefineConstant);
            }

            return null;
        }
    }
}
