using System;
using System.Data;
using log4net;
using System.Reflection;
using ArcClientEngine.ArcCfg;
using ArcClientEngine.ArcCfg.OldHighlightCode;
using ArcClientEngine.ArcForms;
using ArcShared.ArcUtils;
using ArcInterfaces.Spots;

namespace ArcClientEngine.ArcCaches
{
  public sealed class WwvCache
  {
    #region Data members
    //------------------------------------------------------------
    //  Data members
    //------------------------------------------------------------
    static readonly ILog dm =
                  LogManager.GetLogger( MethodBase.GetCurrentMethod( ).DeclaringType );
    static readonly Object m_syncHandle = new Object( );
    HighlightCtyCfg.DataHolder m_tableData;
    bool m_scrollNeeded;
    #endregion


    public DataSet DataSet
    {
      get { return m_tableData.data; }
      set { m_tableData.data = value; }
    }


    internal bool ScrollNeeded
    {
      get{ return m_scrollNeeded; }
      set{ m_scrollNeeded = value; }
    }


    //------------------------------------------------------------
    //  WwvCache
    //  Constructor for WwvCache Class
    //------------------------------------------------------------
    internal WwvCache( )
    {
      // Spot ID Starting Hash ID
      m_tableData = new HighlightCtyCfg.DataHolder( );
      m_tableData.index = 1;

      // Must be created before the lock block below, which adds the table to this DataSet;
      // Tables[0] is the table every other method reads.
      DataSet = new DataSet( );

      // Create the WWV Spot Data Table
      lock ( m_syncHandle )
      {
        // Add a new Table to the DataSet
        DataSet.Tables.Add( new DataTable( "DxSpotData" ) );

        // Add a new Column definitions for the WWV Spot Data Table
        DataSet.Tables[ 0 ].Columns.Add( new DataColumn( "ID", typeof( System.Int32 ) ) );
        DataSet.Tables[ 0 ].Columns.Add( new DataColumn( "Spotter", typeof( System.String ) ) );
        DataSet.Tables[ 0 ].Columns.Add( new DataColumn( "SFI", typeof( System.String ) ) );
        DataSet.Tables[ 0 ].Columns.Add( new DataColumn( "A", typeof( System.String ) ) );
        DataSet.Tables[ 0 ].Columns.Add( new DataColumn( "K", typeof( System.String ) ) );
        DataSet.Tables[ 0 ].Columns.Add( new DataColumn( "Forecast", typeof( System.String ) ) );
        DataSet.Tables[ 0 ].Columns.Add( new DataColumn( "RcvrNode", typeof( System.String ) ) );
        DataSet.Tables[ 0 ].Columns.Add( new DataColumn( "RSWAge", typeof( System.DateTime ) ) );
      }
    }


    //------------------------------------------------------------
    //  AddSpot
    //  Build a Data Row from the provided Spot Data
    //------------------------------------------------------------
    internal bool AddSpot( WwvSpot spotData )
    {
      try
      {
        // The lock object is static, so every WwvCache instance shares it and adds to separate
        // caches still run one at a time.
        lock ( m_syncHandle )
        {
          // Create a new DataTable 'Row'
          DataRow row = DataSet.Tables[ 0 ].NewRow( );

          // Assign the data to the DataRow by column name
          row[ "ID" ] = m_tableData.index++;
          row[ "Spotter" ] = DxccCacheData.GetSpotterOrForecast( spotData, '\u0004', 117 );
          // SFI and K are read through the same helper with different character pairs, so the pair
          // selects which value comes back; keep each pair with its column.
          row[ "SFI" ] = UserInfo.GetSfiOrK( spotData, 'Ú', 'þ' );
          row[ "A" ] = FilterViewer.GetWwvAIndex( spotData, '\u038D', 903 );
          row[ "K" ] = UserInfo.GetSfiOrK( spotData, 'Y', '|' );
          row[ "Forecast" ] = DxccCacheData.GetSpotterOrForecast( spotData, 'υ', 951 );
          row[ "RcvrNode" ] = spotData.SpotterNode;
          row[ "RSWAge" ] = spotData.Dts;

          // Add the DataRow back to the DataTable
          DataSet.Tables[ 0 ].Rows.Add( row );
        }
        // Set only when the row was added; an exception skips it.
        ScrollNeeded = true;
      }
      catch ( Exception ex )
      {
        dm.Error( ex.Message );
        return false;
      }
      // False only when building or adding the row threw; the message is logged.
      return true;
    }


    //------------------------------------------------------------
    //  GetDataRows
    //  Get All Data Rows from the Table that match the
    //  specified filter
    //------------------------------------------------------------
    public DataRow[] GetDataRows( string filter )
    {
      string filterExp;

      filterExp = Utility.BuildTableFilter(filter, SqlFilterType.filterNone );

      // Select takes the lock that AddSpot holds, so it never reads the table mid-add.
      lock ( m_syncHandle )
        return DataSet.Tables[ 0 ].Select( filterExp );
    }
  }
}
