/*
 * UI contract that adds a local connection by object and deletes one by Guid.
 */
#region Using Directives

using System;


#endregion

namespace ArcInterfaces.Ui
{
    public interface IUi
    {
        void AddLocalConnect(LocalConnect connect);

        void DeleteLocalConnect(Guid guid);
    }
}
