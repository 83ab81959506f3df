using System;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using ArcClientEngine.ArcForms;

namespace ArcClientEngine.ArcObjs
{
    /// <summary>
    /// Client of the cluster network-status web service. DxClusterNetwork only constructs it, so
    /// the constructor does the work: it GETs the status from the URL in the appSettings key
    /// NetworkStatusUrl and fills the tree of the Network Status window being loaded. The answer
    /// holds one node a line, "NODE^LINKED,LINKED,...": a root per node, a child per linked node.
    /// </summary>
    public sealed class ArcWebService
    {
        public ArcWebService(ArcClientObjMgr objMgr)
        {
            string status;
            using (WebClient client = new WebClient())
            {
                status = client.DownloadString(ConfigurationManager.AppSettings["NetworkStatusUrl"]);
            }
            DxClusterNetwork window = Application.OpenForms.OfType<DxClusterNetwork>().Last();
            TreeView tree = window.Controls.OfType<TreeView>().First();
            foreach (string line in status.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] fields = line.Split('^');
                TreeNode node = tree.Nodes.Add(fields[0]);
                if (fields.Length > 1)
                {
                    foreach (string linked in fields[1].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        node.Nodes.Add(linked);
                    }
                }
            }
        }
    }
}
