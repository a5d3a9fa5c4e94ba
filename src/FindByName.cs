/*
 * Delegates for lookups by name through a DBSession, each returning an untyped IList; the first
 * two share a signature yet remain separate types, so an instance of one cannot be assigned to the
 * other.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public delegate IList FindByName(DBSession dbSession, String value);
    public delegate IList FindByNameAndNullParent(DBSession dbSession, String value);
    public delegate IList FindByNameAndParent(DBSession dbSession, String value, Object parent);
}
