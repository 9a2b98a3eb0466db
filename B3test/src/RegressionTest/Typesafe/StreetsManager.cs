/*
 * Builds typed queries over the street table tmboa100 and wraps their results as Streets objects
 * or StreetsIterator sequences. Each query is a static GalderaSqlQuerySpec created by a field
 * initializer. The static constructor then adds its typed parameters and, for four of them, a
 * sub-layout that pulls matching tmboa110 rows through the residents query. For each query there
 * is a method that runs it and wraps the result, and an add method that passes the same spec and
 * arguments to addGalderaSqlQuery without running it.
 */
using System;
using System.Runtime.InteropServices;
using OpenWorld.Adapter.Boi;

namespace RegressionTest.Typesafe {
  /// <summary>
  /// AutoDual makes COM generate a dual interface for this class, so its public query methods can
  /// also be called from COM clients.
  /// </summary>
  [ClassInterface(ClassInterfaceType.AutoDual)]
  public class StreetsManager : BusinessObjectManager {

    // Static member to store BusinessObjectManager defintion.
    private static Type[] s_businessObjectTypes = new Type[] {
      Type.GetType("RegressionTest.Typesafe.Streets")
     };

    //Constructor
    public StreetsManager() : base() {
    }

    // GalderaSqlQuerySpec to store definition.
    private static GalderaSqlQuerySpec s_bsq_listResidentsByStreet = new GalderaSqlQuerySpec("select tmboa110.* from tmboa110 where tmboa110.strc = :streetCode", "listResidentsByStreet", null, null);
    /// <summary>
    /// This uses the same SQL and layout as s_bsq_list. In the static constructor the two differ
    /// only in the second argument of their sub-layout spec: false here, true for list.
    /// </summary>
    private static GalderaSqlQuerySpec s_bsq_list_aggregated = new GalderaSqlQuerySpec("select tmboa100.* from tmboa100 where tmboa100._index1 inrange {:fromStreetCode} and {:toStreetCode}", "list_aggregated", new GalderaSqlQueryLayoutSpec("tmboa100", false), Type.GetType("RegressionTest.Typesafe.Streets"));

    public StreetsIterator list_aggregated(int p_fromStreetCode, int p_toStreetCode) {
      // The arguments are passed as strings in the same order as the parameter specs set in the
      // static constructor. For example, list_aggregated(10, 20) passes {"10", "20"}, which bind
      // to fromStreetCode and toStreetCode.
      GalderaSqlQueryIterator bqi = galderaSqlQueryIterator(s_bsq_list_aggregated, new String[] {p_fromStreetCode.ToString(), p_toStreetCode.ToString()});
      return new StreetsIterator(bqi);
    }

    public void addList_aggregated(int p_fromStreetCode, int p_toStreetCode) {
      addGalderaSqlQuery(s_bsq_list_aggregated, new String[] {p_fromStreetCode.ToString(), p_toStreetCode.ToString()});
    }

    private static GalderaSqlQuerySpec s_bsq_show = new GalderaSqlQuerySpec("select tmboa100.* from tmboa100 where tmboa100.strc = :streetCode", "show", new GalderaSqlQueryLayoutSpec("tmboa100", false), Type.GetType("RegressionTest.Typesafe.Streets"));

    public Streets show(int p_streetCode) {
      BusinessObject bo = galderaSqlQueryBusinessObject(s_bsq_show, new String[] {p_streetCode.ToString()});
      // If the base lookup returns no business object, the caller gets null rather than an empty
      // Streets wrapper.
      if (bo == null) return null;
      return new Streets(bo);
    }

    public void addShow(int p_streetCode) {
      addGalderaSqlQuery(s_bsq_show, new String[] {p_streetCode.ToString()});
    }

    /// <summary>
    /// This has the same SQL text as s_bsq_show and differs only in its name and in the sub-layout
    /// flag, which is false here.
    /// </summary>
    private static GalderaSqlQuerySpec s_bsq_show_aggregated = new GalderaSqlQuerySpec("select tmboa100.* from tmboa100 where tmboa100.strc = :streetCode", "show_aggregated", new GalderaSqlQueryLayoutSpec("tmboa100", false), Type.GetType("RegressionTest.Typesafe.Streets"));

    public Streets show_aggregated(int p_streetCode) {
      BusinessObject bo = galderaSqlQueryBusinessObject(s_bsq_show_aggregated, new String[] {p_streetCode.ToString()});
      if (bo == null) return null;
      return new Streets(bo);
    }

    public void addShow_aggregated(int p_streetCode) {
      addGalderaSqlQuery(s_bsq_show_aggregated, new String[] {p_streetCode.ToString()});
    }

    private static GalderaSqlQuerySpec s_bsq_list = new GalderaSqlQuerySpec("select tmboa100.* from tmboa100 where tmboa100._index1 inrange {:fromStreetCode} and {:toStreetCode}", "list", new GalderaSqlQueryLayoutSpec("tmboa100", false), Type.GetType("RegressionTest.Typesafe.Streets"));

    public StreetsIterator list(int p_fromStreetCode, int p_toStreetCode) {
      GalderaSqlQueryIterator bqi = galderaSqlQueryIterator(s_bsq_list, new String[] {p_fromStreetCode.ToString(), p_toStreetCode.ToString()});
      return new StreetsIterator(bqi);
    }

    public void addList(int p_fromStreetCode, int p_toStreetCode) {
      addGalderaSqlQuery(s_bsq_list, new String[] {p_fromStreetCode.ToString(), p_toStreetCode.ToString()});
    }

    /// <summary>
    /// Because the layout is null and no parameters are set for this spec, it has no sub-layout and
    /// takes an empty argument array.
    /// </summary>
    private static GalderaSqlQuerySpec s_bsq_listAll = new GalderaSqlQuerySpec("select tmboa100.* from tmboa100 order by tmboa100.strc", "listAll", null, Type.GetType("RegressionTest.Typesafe.Streets"));

    public StreetsIterator listAll() {
      GalderaSqlQueryIterator bqi = galderaSqlQueryIterator(s_bsq_listAll, new String[] {});
      return new StreetsIterator(bqi);
    }

    public void addListAll() {
      addGalderaSqlQuery(s_bsq_listAll, new String[] {});
    }

    // Override by specifying actual type.
    protected override Type[] getBusinessObjectTypes() {
      // Streets.initializeClass runs on every call, before the type list is handed back to the
      // base class.
      Streets.initializeClass();
      return s_businessObjectTypes;
    }

    // Static constructor to define the actual query.
    
    static StreetsManager() {
      // Static field initializers run before this body, so every spec already exists here. The
      // residents query has no public method of its own and is used only as the sub-query of the
      // sub-layouts below.
      s_bsq_listResidentsByStreet.setParameters(new GalderaSqlQueryParameterSpec[] {new GalderaSqlQueryParameterSpec("streetCode", "i4", "tmboa100.strc")});
      s_bsq_list_aggregated.setParameters(new GalderaSqlQueryParameterSpec[] {new GalderaSqlQueryParameterSpec("fromStreetCode", "i4", "tmboa100.strc"), new GalderaSqlQueryParameterSpec("toStreetCode", "i4", "tmboa100.strc")});
      s_bsq_show.setParameters(new GalderaSqlQueryParameterSpec[] {new GalderaSqlQueryParameterSpec("streetCode", "i4", "tmboa100.strc")});
      s_bsq_show_aggregated.setParameters(new GalderaSqlQueryParameterSpec[] {new GalderaSqlQueryParameterSpec("streetCode", "i4", "tmboa100.strc")});
      s_bsq_list.setParameters(new GalderaSqlQueryParameterSpec[] {new GalderaSqlQueryParameterSpec("fromStreetCode", "i4", "tmboa100.strc"), new GalderaSqlQueryParameterSpec("toStreetCode", "i4", "tmboa100.strc")});

      // The spec's layoutDef must be non-null, which is why only the four specs built with a
      // tmboa100 layout get sub-layouts. Each one attaches tmboa110 rows through
      // s_bsq_listResidentsByStreet.
      s_bsq_list_aggregated.layoutDef.setSubLayouts(new GalderaSqlQuerySubLayoutSpec[] {
        new GalderaSqlQuerySubLayoutSpec(
          new GalderaSqlQueryLayoutSpec("tmboa110", false),
          false,
          s_bsq_listResidentsByStreet, true, true
        )
      });
      s_bsq_show.layoutDef.setSubLayouts(new GalderaSqlQuerySubLayoutSpec[] {
        new GalderaSqlQuerySubLayoutSpec(
          new GalderaSqlQueryLayoutSpec("tmboa110", false),
          true,
          s_bsq_listResidentsByStreet, true, true
        )
      });
      s_bsq_show_aggregated.layoutDef.setSubLayouts(new GalderaSqlQuerySubLayoutSpec[] {
        new GalderaSqlQuerySubLayoutSpec(
          new GalderaSqlQueryLayoutSpec("tmboa110", false),
          false,
          s_bsq_listResidentsByStreet, true, true
        )
      });
      s_bsq_list.layoutDef.setSubLayouts(new GalderaSqlQuerySubLayoutSpec[] {
        new GalderaSqlQuerySubLayoutSpec(
          new GalderaSqlQueryLayoutSpec("tmboa110", false),
          true,
          s_bsq_listResidentsByStreet, true, true
        )
      });
    }

  }

}
