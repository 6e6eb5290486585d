/*
 * Renders every slot of a project as a module diagram in one HTML file. Each slot becomes a
 * captioned box with its visible inputs on the left and its linked outputs on the right, each
 * shown beside the caption of what it connects to. CreateOverviewFile builds the whole document in
 * one string and then replaces the file. Building it also refreshes the constant definitions of
 * each module and its linked objects and updates link captions on the project, so it changes
 * project state as a side effect.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.IO;

namespace PcTool8620
{
    /// <summary>
    /// Stellt eine Übersicht zusammengehöriger Objekte des Projekts, zusammen. 
    /// </summary>
    public class MxOverview
    {
        #region Variablen  
        MxProject m_Project;
        #endregion 

        #region public Funktionen 
        /// <summary>
        /// Constuctor
        /// </summary>
        /// <param name="Project">Project</param>
        public MxOverview(MxProject Project)
        {
            m_Project = Project;
        }

        /// <summary>
        /// erstellt ein HTML File für den Device Overview
        /// </summary>
        /// <param name="Filename">Dateiname</param>
        public void CreateOverviewFile(String Filename)
        {
            // The document grows by concatenation in order, so the head, style, table rows and
            // closing tags must be appended in this sequence.
            String szHtmlContent = "";

            // html head
            szHtmlContent += "<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.01//EN\"><html><head><title>" + HttpUtility.HtmlEncode(m_Project.FileName + " / " + GlobalData.I.LngS("ProjectExplorer_NodeCaption_DeviceOverview")) + "</title>";

            // css
            String szBordersMod = "";
            // With the developer layout setting on, borders that are otherwise invisible are drawn
            // dotted, so the cell grid can be seen; otherwise they are none.
            if (GlobalData.I.AppDeveloperSettings_ShowLayout)
            {
                szBordersMod = "dotted";
            }
            else
            {
                szBordersMod = "none";
            }
            // Four copies fill the top, right, bottom and left values of a CSS border-style.
            String szBorders = szBordersMod + " " + szBordersMod + " " + szBordersMod + " " + szBordersMod;
            szHtmlContent += "<style type=\"text/css\">@page { margin-top:2.5cm; margin-bottom: 2.5cm; margin-left: 2.5cm; margin-right: 2cm; }" + "table.Module {border-width: 1px 1px 1px 1px;border-spacing: 0px;border-style: " + szBordersMod + " " + szBordersMod + " " + szBordersMod + " " + szBordersMod + ";border-color: black black black black;border-collapse: collapse;background-color: #FFFFFF;}" + "table.Module td {border-width: 1px 1px 1px 1px;padding: 3px 5px 3px 5px;border-style: " + szBordersMod + " " + szBordersMod + " " + szBordersMod + " " + szBordersMod + ";border-color: black black black black;font-family: vedana,sans-serif;font-size: 12px;}" + "</style>";
            szHtmlContent += "</head><body>";
           
            // html table start
            szHtmlContent += "<table class=\"Module\" width=\"700\"><colgroup><col width=\"165\"><col width=\"30\"><col width=\"150\"><col width=\"5\"><col width=\"5\"><col width=\"150\"><col width=\"30\"><col width=\"165\"></colgroup><tr style=\"border-style: padding: 0px 0px 0px 0px;\"><td width=\"165\" height=\"20\"></td><td width=\"30\"></td><td width=\"150\"></td><td width=\"5\"></td><td width=\"5\"></td><td width=\"150\"></td><td width=\"30\"></td><td width=\"165\"></td></tr>";

            // Liste aller Slots
            int SlotsCount = 0;
            // The table set up above has eight columns summing to 700 pixels: link caption (165),
            // arrow (30), input caption (150), two 5-pixel centre columns, output caption (150),
            // arrow (30) and link caption (165). Every row below fills exactly these eight.
            foreach (KeyValuePair<String, MxSlot> SlotPair in m_Project.Slots.SlotCollection)
            {
                // Counted before any row is written, so the first slot gets no leading spacer row.
                SlotsCount++;
                MxSlot Slot = SlotPair.Value;
                MxModule Module = null;
                if (Slot != null)
                {
                    Module = Slot.MxModule;
                }

                // get infos
                String szSlotCaption = Slot.MxDDSlot.Caption.Value();
                String szModuleCaption = "";
                String szModuleLabel = "";
                if (Module != null)
                {
                    szModuleCaption = Module.MxDDModuleType.Caption.Value();
                    szModuleLabel = Module.Parameters.GetLabel();
                    // Linked objects are refreshed first and then the module's own parameters,
                    // once per slot, before its rows are written.
                    Module.UpdateConstantDefinitionsOfLinkedObjects();
                    Module.Parameters.UpdateConstantDefinitions();
                }
                else
                {
                    // An empty slot still gets its caption box, with a localized placeholder as
                    // the module caption and a single space as the label, but no input or output
                    // rows.
                    szModuleCaption = GlobalData.I.LngS("Project_Caption_ModuleTypeNONE");
                    szModuleLabel = " ";
                }

                // Spacer
                if (SlotsCount > 1)
                {
                    // A blank 20-pixel row across all eight columns separates each slot from the
                    // previous one.
                    szHtmlContent += "<tr><td colspan=\"8\" height=\"20\" style=\"border-style: " + szBorders + ";\"></td></tr>";
                }

                // Slot Caption
                szHtmlContent += "<tr><td colspan=\"2\" rowspan=\"2\" height=\"20\" style=\"border-style: " + szBorders + ";\"></td><td colspan=\"2\" style=\"border-style: solid dotted dotted solid; background-color: #DDDDDD\">" + HttpUtility.HtmlEncode(szSlotCaption) + "</td><td colspan=\"2\" align=\"right\" style=\"border-style: solid solid dotted dotted; background-color: #DDDDDD\">" + HttpUtility.HtmlEncode(szModuleCaption) + "</td><td colspan=\"2\" rowspan=\"2\" style=\"border-style: " + szBorders + ";\"></td></tr>";
                // The label row spans the four middle columns, and its solid bottom closes the box
                // when no rows follow.
                szHtmlContent += "<tr style=\"font-weight:bold; font-size:14px\"><td colspan=\"4\" align=\"center\" height=\"30\" style=\"border-style: dotted solid solid solid; background-color: #EEEEEE\">" + HttpUtility.HtmlEncode(szModuleLabel) + "</td></tr>";

                if (Module != null)
                {
                    // get count
                    List<MxModuleInput> InputsList = new List<MxModuleInput>();
                    foreach (KeyValuePair<String, MxModuleInput> InputPair in Module.ModuleInputs)
                    {
                        // Only visible inputs are listed; an input without a link still gets a row
                        // showing just its caption.
                        if (InputPair.Value.Visible)
                        {
                            InputsList.Add(InputPair.Value);
                        }
                    }
                    List<MxModuleOutput> OutputsList = new List<MxModuleOutput>();
                    foreach (KeyValuePair<String, MxModuleOutput> OutputPair in Module.ModuleOutputs)
                    {
                        if (OutputPair.Value.Visible)
                        {
                            // Unlike inputs, outputs need both visibility and at least one data
                            // link in their definition to get a row.
                            if (OutputPair.Value.MxDDModuleOutput.DataLinks.Count > 0)
                            {
                                OutputsList.Add(OutputPair.Value);
                            }
                        }
                    }
                    int InputsCount = InputsList.Count;
                    int OutputsCount = OutputsList.Count;
                    // Inputs and outputs are paired by position, so the longer list sets the row
                    // count. With 3 inputs and 1 output there are 3 rows: the output appears only
                    // in row 1, and rows 2 and 3 have an empty output cell.
                    int MaxCount = Math.Max(InputsCount, OutputsCount);

                    // One-based index: i - 1 addresses the lists, and i == MaxCount marks the last
                    // row; a module with no listed items gets no rows at all.
                    for (int i = 1; i <= MaxCount; i++)
                    {
                        // Spacer
                        if (i > 1)
                        {
                            // The 10-pixel spacer keeps solid inner sides in the caption columns
                            // (the right side of the left pair and the left side of the right
                            // pair), so the box edge runs unbroken between rows.
                            szHtmlContent += "<tr><td colspan=\"2\" height=\"10\" style=\"border-style: " + szBordersMod + " solid " + szBordersMod + " " + szBordersMod + ";\"></td><td colspan=\"4\" style=\"border-style: " + szBorders + ";\"></td><td colspan=\"2\" style=\"border-style: " + szBordersMod + " " + szBordersMod + " " + szBordersMod + " solid;\"></td></tr>";
                        }

                        szHtmlContent += "<tr>";
                        MxModuleInput Input = null;
                        String szInputCaption = "";
                        MxModuleOutput Output = null;
                        String szOutputCaption = "";

                        if (i <= InputsList.Count)
                        {
                            Input = InputsList[i - 1];
                            szInputCaption = Input.MxDDModuleInput.Caption.Value();
                        }
                        if (i <= OutputsList.Count)
                        {
                            Output = OutputsList[i - 1];
                            szOutputCaption = Output.MxDDModuleOutput.Caption.Value();
                        }

                        // Input
                        if (Input != null && Input.DataLinkDescriptor.Source != MxDataLinkDescriptor.DLDSource.NotConnected)
                        {
                            // The caption is refreshed on the project before use, so it names the
                            // current link target; unconnected inputs get two empty cells instead.
                            m_Project.UpdateDataLinkDescriptorCaption(Input.DataLinkDescriptor);
                            szHtmlContent += "<td colspan=\"1\" height=\"20\" style=\"border-style: solid solid solid solid;\">" + HttpUtility.HtmlEncode(Input.DataLinkDescriptor.Caption) + "</td><td align=\"center\" style=\"font-weight:bold; font-size:14px\">" + HttpUtility.HtmlEncode(">") + "</td>";
                        }
                        else
                        {
                            szHtmlContent += "<td colspan=\"2\" height=\"20\" style=\"border-style: " + szBorders + ";\"></td>";
                        }

                        // Defaults for rows inside the box; the last row switches them to solid,
                        // so the box is closed at the bottom.
                        String InputAddBordersBottom = "dotted";
                        String InputAddBordersRight = "none";
                        String OutputAddBordersLeft = "none";
                        if (i == MaxCount)
                        {
                            InputAddBordersBottom = "solid";
                            InputAddBordersRight = "solid";
                            OutputAddBordersLeft = "solid";
                        }
                        if (szInputCaption != "")
                        {
                            szHtmlContent += "<td style=\"border-style: dotted dotted " + InputAddBordersBottom + " solid;\">" + HttpUtility.HtmlEncode(szInputCaption) + "</td>";
                        }
                        else
                        {
                            // Empty input caption cell, used when the input list is shorter. The
                            // third style value, taken from InputAddBordersRight, is the bottom
                            // side, solid only in the last row.
                            szHtmlContent += "<td style=\"border-style: " + szBordersMod + " " + szBordersMod + " " + InputAddBordersRight + " solid;\"></td>";
                        }

                        // Module
                        szHtmlContent += "<td colspan=\"2\" style=\"border-style: none none " + OutputAddBordersLeft + " none;\"></td>";

                        // Output
                        if (szOutputCaption != "")
                        {
                            // Output captions reuse the input bottom style, so both sides close
                            // together in the last row.
                            szHtmlContent += "<td align=\"right\" style=\"border-style: dotted solid " + InputAddBordersBottom + " dotted;\">" + HttpUtility.HtmlEncode(szOutputCaption) + "</td>";
                        }
                        else
                        {
                            szHtmlContent += "<td style=\"border-style: " + szBordersMod + " solid " + InputAddBordersRight + " " + szBordersMod + ";\"></td>";
                        }
                        // Mirrors the input side: an arrow then the link caption, or two empty
                        // cells if the output is not connected.
                        if (Output != null && Output.DataLinkDescriptor.Source != MxDataLinkDescriptor.DLDSource.NotConnected)
                        {
                            m_Project.UpdateDataLinkDescriptorCaption(Output.DataLinkDescriptor);
                            szHtmlContent += "<td align=\"center\" style=\"font-weight:bold; font-size:14px\">" + HttpUtility.HtmlEncode(">") + "</td><td colspan=\"1\" style=\"border-style: solid solid solid solid;\">" + HttpUtility.HtmlEncode(Output.DataLinkDescriptor.Caption) + "</td>";
                        }
                        else
                        {
                            szHtmlContent += "<td colspan=\"2\" style=\"border-style: " + szBorders + ";\"></td>";
                        }

                        szHtmlContent += "</tr>";
                    }
                }
            }

            // html table end
            szHtmlContent += "</table>";

			// html ende
            szHtmlContent += "</body></html>";

            // Any existing file is removed first; then the complete string is written in one call
            // and the writer is closed.
            if (File.Exists(Filename))
            {
                File.Delete(Filename);
            }
            StreamWriter Writer = File.CreateText(Filename);
            Writer.Write(szHtmlContent);
            Writer.Close();
        }

        #endregion
    }
}
