/*
 * Keeps a single shared dictionary from one set of strings to another, fills it once when the
 * first caller asks for it, and answers lookups against it. StringTable.ht produces each key and
 * value from an integer argument, and many keys receive the same value argument. GetInstance
 * creates the instance on first use and returns that same instance afterwards. Lookup goes through
 * GetInstance to Resolve, which returns the mapped value; on a miss it returns either the key
 * itself or null, as the caller chooses.
 */
using System.Collections.Generic;

public sealed class StringLookup
{
	/// <summary>
	/// Null until the first GetInstance call, which runs the constructor and fills entries.
	/// </summary>
	private static StringLookup instance = null;
	/// <summary>
	/// Only the constructor adds to this dictionary, so its content stays fixed once the instance
	/// is built.
	/// </summary>
	private Dictionary<string, string> entries = new Dictionary<string, string>();
	/// <summary>
	/// Private, so GetInstance is the only way to build the table.
	/// </summary>
	private StringLookup()
	{
		// Dictionary.Add throws ArgumentException for a key already present, so every key argument
		// in this list must yield a distinct string, or the constructor fails and no instance is
		// stored. Values have no such rule.
		entries.Add(StringTable.ht(-1425709728), StringTable.ht(-1425707051));
		entries.Add(StringTable.ht(-1425709739), StringTable.ht(-1425712683));
		entries.Add(StringTable.ht(-1425722688), StringTable.ht(-1425725400));
		entries.Add(StringTable.ht(-1425722707), StringTable.ht(-1425723410));
		entries.Add(StringTable.ht(-1425722744), StringTable.ht(-1425722530));
		// The value argument repeats the one given two entries earlier, so repeated values need
		// not be adjacent.
		entries.Add(StringTable.ht(-1425722549), StringTable.ht(-1425723410));
		entries.Add(StringTable.ht(-1425722579), StringTable.ht(-1425722616));
		entries.Add(StringTable.ht(-1425722376), StringTable.ht(-1425722419));
		entries.Add(StringTable.ht(-1425722457), StringTable.ht(-1425703158));
		entries.Add(StringTable.ht(-1425722482), StringTable.ht(-1425723308));
		entries.Add(StringTable.ht(-1425723342), StringTable.ht(-1425703175));
		entries.Add(StringTable.ht(-1425723348), StringTable.ht(-1425723386));
		// Two different keys receive the same value argument here; this pattern recurs throughout
		// the list.
		entries.Add(StringTable.ht(-1425709089), StringTable.ht(-1425723149));
		entries.Add(StringTable.ht(-1425709133), StringTable.ht(-1425723149));
		entries.Add(StringTable.ht(-1425723143), StringTable.ht(-1425704009));
		entries.Add(StringTable.ht(-1425723199), StringTable.ht(-1425723222));
		entries.Add(StringTable.ht(-1425709423), StringTable.ht(-1425723248));
		entries.Add(StringTable.ht(-1425723016), StringTable.ht(-1425723053));
		entries.Add(StringTable.ht(-1425709063), StringTable.ht(-1425722974));
		entries.Add(StringTable.ht(-1425709279), StringTable.ht(-1425720113));
		entries.Add(StringTable.ht(-1425709305), StringTable.ht(-1425735565));
		entries.Add(StringTable.ht(-1425735416), StringTable.ht(-1425735197));
		entries.Add(StringTable.ht(-1425735234), StringTable.ht(-1425735265));
		entries.Add(StringTable.ht(-1425733946), StringTable.ht(-1425733966));
		entries.Add(StringTable.ht(-1425733657), StringTable.ht(-1425733966));
		entries.Add(StringTable.ht(-1425733678), StringTable.ht(-1425733705));
		entries.Add(StringTable.ht(-1425734420), StringTable.ht(-1425734457));
		entries.Add(StringTable.ht(-1425734211), StringTable.ht(-1425734248));
		entries.Add(StringTable.ht(-1425733116), StringTable.ht(-1425734248));
		entries.Add(StringTable.ht(-1425732894), StringTable.ht(-1425732922));
		entries.Add(StringTable.ht(-1425732652), StringTable.ht(-1425732682));
		entries.Add(StringTable.ht(-1425733612), StringTable.ht(-1425733385));
		entries.Add(StringTable.ht(-1425707711), StringTable.ht(-1425733265));
		entries.Add(StringTable.ht(-1425731601), StringTable.ht(-1425731642));
		entries.Add(StringTable.ht(-1425732534), StringTable.ht(-1425732561));
		entries.Add(StringTable.ht(-1425732244), StringTable.ht(-1425732281));
		entries.Add(StringTable.ht(-1425732185), StringTable.ht(-1425732281));
		entries.Add(StringTable.ht(-1425732203), StringTable.ht(-1425732221));
		// Paired with the entry above, which has the same value argument; most shared values sit
		// in such neighbouring runs.
		entries.Add(StringTable.ht(-1425730778), StringTable.ht(-1425732221));
		entries.Add(StringTable.ht(-1425730799), StringTable.ht(-1425730808));
		entries.Add(StringTable.ht(-1425730584), StringTable.ht(-1425730615));
		entries.Add(StringTable.ht(-1425731472), StringTable.ht(-1425730615));
		entries.Add(StringTable.ht(-1425731478), StringTable.ht(-1425730615));
		entries.Add(StringTable.ht(-1425731518), StringTable.ht(-1425731547));
		entries.Add(StringTable.ht(-1425731350), StringTable.ht(-1425731383));
		entries.Add(StringTable.ht(-1425731186), StringTable.ht(-1425731383));
		entries.Add(StringTable.ht(-1425729952), StringTable.ht(-1425729981));
		entries.Add(StringTable.ht(-1425729875), StringTable.ht(-1425729981));
		entries.Add(StringTable.ht(-1425729906), StringTable.ht(-1425729693));
		entries.Add(StringTable.ht(-1425729570), StringTable.ht(-1425729592));
		entries.Add(StringTable.ht(-1425730435), StringTable.ht(-1425730467));
		entries.Add(StringTable.ht(-1425728806), StringTable.ht(-1425728845));
		entries.Add(StringTable.ht(-1425729387), StringTable.ht(-1425729397));
		entries.Add(StringTable.ht(-1425729143), StringTable.ht(-1425727891));
		entries.Add(StringTable.ht(-1425727557), StringTable.ht(-1425727612));
		entries.Add(StringTable.ht(-1425728257), StringTable.ht(-1425728292));
		entries.Add(StringTable.ht(-1425728355), StringTable.ht(-1425728156));
		entries.Add(StringTable.ht(-1425728108), StringTable.ht(-1425728115));
		// Three keys in a row, starting on the line above, receive one value argument.
		entries.Add(StringTable.ht(-1425677759), StringTable.ht(-1425728115));
		entries.Add(StringTable.ht(-1425677785), StringTable.ht(-1425728115));
		entries.Add(StringTable.ht(-1425677796), StringTable.ht(-1425677572));
		entries.Add(StringTable.ht(-1425677513), StringTable.ht(-1425677550));
		entries.Add(StringTable.ht(-1425678226), StringTable.ht(-1425678261));
		entries.Add(StringTable.ht(-1425678001), StringTable.ht(-1425678043));
		entries.Add(StringTable.ht(-1425677884), StringTable.ht(-1425678043));
		entries.Add(StringTable.ht(-1425677915), StringTable.ht(-1425678043));
		entries.Add(StringTable.ht(-1425677928), StringTable.ht(-1425676703));
		entries.Add(StringTable.ht(-1425676607), StringTable.ht(-1425676627));
		entries.Add(StringTable.ht(-1425676657), StringTable.ht(-1425676443));
		entries.Add(StringTable.ht(-1425676360), StringTable.ht(-1425676443));
		entries.Add(StringTable.ht(-1425676389), StringTable.ht(-1425676443));
		entries.Add(StringTable.ht(-1425677188), StringTable.ht(-1425677228));
		entries.Add(StringTable.ht(-1425677184), StringTable.ht(-1425676957));
		entries.Add(StringTable.ht(-1425676820), StringTable.ht(-1425676957));
		entries.Add(StringTable.ht(-1425676862), StringTable.ht(-1425676957));
		entries.Add(StringTable.ht(-1425676893), StringTable.ht(-1425676922));
		entries.Add(StringTable.ht(-1425675669), StringTable.ht(-1425675708));
		entries.Add(StringTable.ht(-1425675572), StringTable.ht(-1425675603));
		entries.Add(StringTable.ht(-1425675452), StringTable.ht(-1425675603));
		entries.Add(StringTable.ht(-1425675486), StringTable.ht(-1425675603));
		entries.Add(StringTable.ht(-1425675506), StringTable.ht(-1425675296));
		entries.Add(StringTable.ht(-1425675385), StringTable.ht(-1425675296));
		// This key and the two before it receive the same value argument.
		entries.Add(StringTable.ht(-1425676186), StringTable.ht(-1425675296));
		entries.Add(StringTable.ht(-1425676221), StringTable.ht(-1425676241));
		entries.Add(StringTable.ht(-1425676075), StringTable.ht(-1425676109));
		entries.Add(StringTable.ht(-1425674416), StringTable.ht(-1425674424));
		entries.Add(StringTable.ht(-1425675177), StringTable.ht(-1425675189));
		entries.Add(StringTable.ht(-1425674884), StringTable.ht(-1425674913));
		entries.Add(StringTable.ht(-1425673526), StringTable.ht(-1425673560));
		entries.Add(StringTable.ht(-1425673250), StringTable.ht(-1425673560));
		entries.Add(StringTable.ht(-1425673287), StringTable.ht(-1425673340));
		entries.Add(StringTable.ht(-1425674175), StringTable.ht(-1425673340));
		entries.Add(StringTable.ht(-1425674193), StringTable.ht(-1425673993));
		entries.Add(StringTable.ht(-1425674092), StringTable.ht(-1425674099));
		entries.Add(StringTable.ht(-1425673788), StringTable.ht(-1425673824));
		entries.Add(StringTable.ht(-1425672664), StringTable.ht(-1425672462));
		entries.Add(StringTable.ht(-1425672541), StringTable.ht(-1425672332));
		entries.Add(StringTable.ht(-1425672204), StringTable.ht(-1425672210));
		entries.Add(StringTable.ht(-1425672288), StringTable.ht(-1425672307));
		entries.Add(StringTable.ht(-1425672966), StringTable.ht(-1425673020));
		entries.Add(StringTable.ht(-1425672883), StringTable.ht(-1425672919));
		entries.Add(StringTable.ht(-1425672759), StringTable.ht(-1425672816));
		entries.Add(StringTable.ht(-1425671408), StringTable.ht(-1425672816));
		entries.Add(StringTable.ht(-1425671175), StringTable.ht(-1425671222));
		entries.Add(StringTable.ht(-1425671852), StringTable.ht(-1425671864));
		entries.Add(StringTable.ht(-1425670406), StringTable.ht(-1425670457));
		entries.Add(StringTable.ht(-1425670180), StringTable.ht(-1425670209));
		entries.Add(StringTable.ht(-1425671051), StringTable.ht(-1425670209));
		entries.Add(StringTable.ht(-1425671083), StringTable.ht(-1425671113));
		entries.Add(StringTable.ht(-1425670939), StringTable.ht(-1425670974));
		entries.Add(StringTable.ht(-1425685656), StringTable.ht(-1425670974));
		entries.Add(StringTable.ht(-1425685688), StringTable.ht(-1425685738));
		entries.Add(StringTable.ht(-1425686083), StringTable.ht(-1425685738));
		entries.Add(StringTable.ht(-1425686114), StringTable.ht(-1425684868));
		entries.Add(StringTable.ht(-1425684950), StringTable.ht(-1425684868));
		entries.Add(StringTable.ht(-1425684981), StringTable.ht(-1425684778));
		entries.Add(StringTable.ht(-1425684655), StringTable.ht(-1425684778));
		// This key and the six after it all receive the same value argument, the longest such run
		// in the list.
		entries.Add(StringTable.ht(-1425684680), StringTable.ht(-1425684707));
		entries.Add(StringTable.ht(-1425685497), StringTable.ht(-1425684707));
		entries.Add(StringTable.ht(-1425685264), StringTable.ht(-1425684707));
		entries.Add(StringTable.ht(-1425685268), StringTable.ht(-1425684707));
		entries.Add(StringTable.ht(-1425685307), StringTable.ht(-1425684707));
		entries.Add(StringTable.ht(-1425685327), StringTable.ht(-1425684707));
		entries.Add(StringTable.ht(-1425685334), StringTable.ht(-1425684707));
		entries.Add(StringTable.ht(-1425685370), StringTable.ht(-1425685148));
		entries.Add(StringTable.ht(-1425685186), StringTable.ht(-1425685148));
		entries.Add(StringTable.ht(-1425685217), StringTable.ht(-1425684996));
		entries.Add(StringTable.ht(-1425683719), StringTable.ht(-1425683750));
		entries.Add(StringTable.ht(-1425683661), StringTable.ht(-1425683696));
		entries.Add(StringTable.ht(-1425683583), StringTable.ht(-1425684379));
		entries.Add(StringTable.ht(-1425684442), StringTable.ht(-1425684379));
		entries.Add(StringTable.ht(-1425684451), StringTable.ht(-1425684230));
		entries.Add(StringTable.ht(-1425684010), StringTable.ht(-1425684042));
		entries.Add(StringTable.ht(-1425684071), StringTable.ht(-1425684042));
		entries.Add(StringTable.ht(-1425682819), StringTable.ht(-1425682852));
		entries.Add(StringTable.ht(-1425682764), StringTable.ht(-1425682852));
		entries.Add(StringTable.ht(-1425682794), StringTable.ht(-1425682852));
		entries.Add(StringTable.ht(-1425682573), StringTable.ht(-1425682605));
		entries.Add(StringTable.ht(-1425682483), StringTable.ht(-1425682605));
		entries.Add(StringTable.ht(-1425682528), StringTable.ht(-1425682605));
		entries.Add(StringTable.ht(-1425682546), StringTable.ht(-1425683347));
		entries.Add(StringTable.ht(-1425683262), StringTable.ht(-1425683347));
		entries.Add(StringTable.ht(-1425683281), StringTable.ht(-1425683347));
		entries.Add(StringTable.ht(-1425683327), StringTable.ht(-1425683100));
		entries.Add(StringTable.ht(-1425683154), StringTable.ht(-1425683186));
		entries.Add(StringTable.ht(-1425681786), StringTable.ht(-1425681562));
		entries.Add(StringTable.ht(-1425681631), StringTable.ht(-1425681661));
		entries.Add(StringTable.ht(-1425681459), StringTable.ht(-1425681514));
		entries.Add(StringTable.ht(-1425680814), StringTable.ht(-1425680848));
		entries.Add(StringTable.ht(-1425680570), StringTable.ht(-1425680602));
		entries.Add(StringTable.ht(-1425680427), StringTable.ht(-1425680461));
		entries.Add(StringTable.ht(-1425681352), StringTable.ht(-1425681406));
		entries.Add(StringTable.ht(-1425681130), StringTable.ht(-1425680903));
		entries.Add(StringTable.ht(-1425680999), StringTable.ht(-1425679769));
		// Computed once and reused for the next three keys instead of calling StringTable.ht for
		// each of them.
		string sharedValue = StringTable.ht(-1425679677);
		entries.Add(StringTable.ht(-1425680359), sharedValue);
		entries.Add(StringTable.ht(-1425680155), sharedValue);
		entries.Add(StringTable.ht(-1425680188), sharedValue);
		entries.Add(StringTable.ht(-1425680213), StringTable.ht(-1425680013));
		entries.Add(StringTable.ht(-1425678742), StringTable.ht(-1425678769));
		entries.Add(StringTable.ht(-1425678820), StringTable.ht(-1425678597));
		entries.Add(StringTable.ht(-1425679164), StringTable.ht(-1425679173));
		entries.Add(StringTable.ht(-1425694098), StringTable.ht(-1425679173));
		entries.Add(StringTable.ht(-1425694142), StringTable.ht(-1425694172));
		entries.Add(StringTable.ht(-1425693722), StringTable.ht(-1425693736));
		entries.Add(StringTable.ht(-1425694614), StringTable.ht(-1425694666));
		entries.Add(StringTable.ht(-1425694239), StringTable.ht(-1425694268));
		entries.Add(StringTable.ht(-1425692883), StringTable.ht(-1425692914));
		entries.Add(StringTable.ht(-1425693661), StringTable.ht(-1425692914));
		entries.Add(StringTable.ht(-1425693691), StringTable.ht(-1425693468));
		entries.Add(StringTable.ht(-1425693337), StringTable.ht(-1425693468));
		entries.Add(StringTable.ht(-1425693351), StringTable.ht(-1425693377));
		entries.Add(StringTable.ht(-1425692113), StringTable.ht(-1425692158));
		entries.Add(StringTable.ht(-1425691653), StringTable.ht(-1425691686));
		entries.Add(StringTable.ht(-1425692446), StringTable.ht(-1425692476));
		entries.Add(StringTable.ht(-1425692407), StringTable.ht(-1425692181));
		entries.Add(StringTable.ht(-1425692288), StringTable.ht(-1425691028));
		entries.Add(StringTable.ht(-1425690703), StringTable.ht(-1425690724));
		entries.Add(StringTable.ht(-1425691173), StringTable.ht(-1425691229));
		entries.Add(StringTable.ht(-1425689989), StringTable.ht(-1425690041));
		entries.Add(StringTable.ht(-1425690088), StringTable.ht(-1425690041));
		entries.Add(StringTable.ht(-1425689885), StringTable.ht(-1425689906));
		entries.Add(StringTable.ht(-1425690511), StringTable.ht(-1425689906));
		entries.Add(StringTable.ht(-1425690531), StringTable.ht(-1425690562));
		entries.Add(StringTable.ht(-1425690366), StringTable.ht(-1425690141));
		entries.Add(StringTable.ht(-1425688980), StringTable.ht(-1425689012));
		entries.Add(StringTable.ht(-1425689495), StringTable.ht(-1425689012));
		entries.Add(StringTable.ht(-1425689525), StringTable.ht(-1425689564));
		entries.Add(StringTable.ht(-1425689405), StringTable.ht(-1425689564));
		entries.Add(StringTable.ht(-1425689415), StringTable.ht(-1425689564));
		// The same Add rule applies here: this key argument must not repeat any earlier one.
		entries.Add(StringTable.ht(-1425707892), StringTable.ht(-1425689443));
		entries.Add(StringTable.ht(-1425689250), StringTable.ht(-1425689293));
		entries.Add(StringTable.ht(-1425689175), StringTable.ht(-1425689216));
		entries.Add(StringTable.ht(-1425708803), StringTable.ht(-1425687975));
		entries.Add(StringTable.ht(-1425708847), StringTable.ht(-1425688006));
		entries.Add(StringTable.ht(-1425688035), StringTable.ht(-1425687817));
		entries.Add(StringTable.ht(-1425709056), StringTable.ht(-1425687852));
		entries.Add(StringTable.ht(-1425705695), StringTable.ht(-1425687880));
		entries.Add(StringTable.ht(-1425687689), StringTable.ht(-1425687700));
		entries.Add(StringTable.ht(-1425710176), StringTable.ht(-1425687731));
		entries.Add(StringTable.ht(-1425711942), StringTable.ht(-1425687765));
		entries.Add(StringTable.ht(-1425711971), StringTable.ht(-1425687794));
		entries.Add(StringTable.ht(-1425711759), StringTable.ht(-1425687612));
		entries.Add(StringTable.ht(-1425687644), StringTable.ht(-1425687678));
		entries.Add(StringTable.ht(-1425708740), StringTable.ht(-1425688395));
		entries.Add(StringTable.ht(-1425707117), StringTable.ht(-1425688439));
		entries.Add(StringTable.ht(-1425707822), StringTable.ht(-1425688230));
		entries.Add(StringTable.ht(-1425707863), StringTable.ht(-1425688314));
		entries.Add(StringTable.ht(-1425705704), StringTable.ht(-1425688101));
		entries.Add(StringTable.ht(-1425711580), StringTable.ht(-1425688192));
		entries.Add(StringTable.ht(-1425711561), StringTable.ht(-1425687025));
		entries.Add(StringTable.ht(-1425709882), StringTable.ht(-1425686831));
		entries.Add(StringTable.ht(-1425709798), StringTable.ht(-1425686893));
		entries.Add(StringTable.ht(-1425709572), StringTable.ht(-1425686903));
		entries.Add(StringTable.ht(-1425709614), StringTable.ht(-1425686569));
		entries.Add(StringTable.ht(-1425710006), StringTable.ht(-1425687451));
		entries.Add(StringTable.ht(-1425709426), StringTable.ht(-1425687506));
		entries.Add(StringTable.ht(-1425709190), StringTable.ht(-1425687404));
		entries.Add(StringTable.ht(-1425707046), StringTable.ht(-1425687086));
		entries.Add(StringTable.ht(-1425708150), StringTable.ht(-1425702361));
		entries.Add(StringTable.ht(-1425702375), StringTable.ht(-1425702146));
		entries.Add(StringTable.ht(-1425702201), StringTable.ht(-1425702233));
		entries.Add(StringTable.ht(-1425702245), StringTable.ht(-1425702030));
		entries.Add(StringTable.ht(-1425702086), StringTable.ht(-1425702126));
		entries.Add(StringTable.ht(-1425708925), StringTable.ht(-1425701898));
		entries.Add(StringTable.ht(-1425701971), StringTable.ht(-1425701992));
		entries.Add(StringTable.ht(-1425702661), StringTable.ht(-1425702691));
		entries.Add(StringTable.ht(-1425708730), StringTable.ht(-1425702753));
		entries.Add(StringTable.ht(-1425711032), StringTable.ht(-1425702544));
		entries.Add(StringTable.ht(-1425711768), StringTable.ht(-1425702642));
		entries.Add(StringTable.ht(-1425724906), StringTable.ht(-1425702419));
		entries.Add(StringTable.ht(-1425709927), StringTable.ht(-1425702467));
		entries.Add(StringTable.ht(-1425709330), StringTable.ht(-1425702502));
		entries.Add(StringTable.ht(-1425701268), StringTable.ht(-1425701312));
		entries.Add(StringTable.ht(-1425701342), StringTable.ht(-1425701359));
		entries.Add(StringTable.ht(-1425709929), StringTable.ht(-1425701363));
		entries.Add(StringTable.ht(-1425708778), StringTable.ht(-1425701145));
		entries.Add(StringTable.ht(-1425711613), StringTable.ht(-1425701187));
		// Insertion order has no effect on lookups, so a new pair can go anywhere in the
		// constructor as long as its key is new.
		entries.Add(StringTable.ht(-1425711018), StringTable.ht(-1425701056));
	}

	/// <summary>
	/// Builds the instance on the first call, which pays the cost of filling every entry; later
	/// calls return the stored instance.
	/// </summary>
	public static StringLookup GetInstance()
	{
		if (StringLookup.instance == null)
		{
			StringLookup.instance = new StringLookup();
		}
		return StringLookup.instance;
	}

	/// <summary>
	/// Static shortcut that forces construction through GetInstance before resolving.
	/// </summary>
	public static string Lookup(string key, bool returnKeyIfMissing)
	{
		return StringLookup.GetInstance().Resolve(key, returnKeyIfMissing);
	}

	/// <summary>
	/// Matches keys exactly and case-sensitively under the default string comparer. With
	/// returnKeyIfMissing true an unknown key comes back unchanged; with false the caller gets null
	/// and must check for it. A null key makes ContainsKey throw ArgumentNullException.
	/// </summary>
	public string Resolve(string key, bool returnKeyIfMissing)
	{
		if (entries.ContainsKey(key))
		{
			return entries[key];
		}
		// Reached only on a miss; the flag alone decides between echoing the key and returning
		// null.
		if (returnKeyIfMissing)
		{
			return key;
		}
		return null;
	}
}
