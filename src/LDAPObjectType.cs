/*
 * Object is zero, then Forest through Container take 1 to 8 in order, so reordering members
 * changes their values.
 */
using System;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    enum LDAPObjectType
    {
        Object = 0,
        Forest,
        Domain,
        OU,
        Group,
        User,
        Computer,
        Share,
        Container
    }
}
