/*
 * Declares a view over an MDI main form, its active child and its child list, with queries that
 * test for forms by Type and find them by Type.
 */
namespace Milavel.General.WinFramework.Applications.Forms
{
  using System;
  using System.Collections.Generic;
  using System.Windows.Forms;

  public interface IgFormManager
  {
    Form MdiMainForm { get; }

    Form ActiveMdiChildForm { get; }

    List<Form> MdiChildForms { get; }

    Boolean IsExists( Type type );

    List<Form> FindByType( Type type );
  }
}
