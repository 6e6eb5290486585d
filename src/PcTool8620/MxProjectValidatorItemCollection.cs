/*
 * Dictionary of validation items keyed by Int32, adding nothing beyond an empty constructor.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;

namespace PcTool8620
{
  public class MxProjectValidatorItemCollection : Dictionary<Int32, MxProjectValidatorItem>
  {
    #region Initialization, Finalization

    public MxProjectValidatorItemCollection() : base()
    {
    }

    #endregion
  }
}
