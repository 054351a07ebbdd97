// Native C++ standard library types of the module's native half. Module1 only points at them.

namespace std
{
	internal struct am { }
	internal struct ba { }
	// The char instantiations of basic_string, basic_stringstream and basic_streambuf.
	internal struct basic_string { }
	internal struct basic_stringstream { }
	internal struct basic_streambuf { }
	internal struct bd { }
	internal struct be { }
	internal struct bf
	{
		/// <summary>
		/// A nested type, so its full name is std.bf.const_iterator, and it is a separate type from
		/// std.gx.const_iterator.
		/// </summary>
		internal struct const_iterator { }
	}
	internal struct bi { }
	internal struct bj { }
	internal struct bk { }
	internal struct bl { }
	internal struct bm { }
	internal struct bn { }
	internal struct bo { }
	internal struct bp { }
	internal struct bq { }
	internal struct br { }
	internal struct bs { }
	internal struct bt { }
	internal struct co { }
	internal struct cv { }
	internal struct cw { }
	/// <summary>
	/// std.exception is a different type from boost.exception, so code that imports both namespaces
	/// has to qualify the name.
	/// </summary>
	internal struct exception { }
	internal struct gv { }
	internal struct gx
	{
		internal struct const_iterator { }
	}
	internal struct gz { }
	internal struct ha { }
	internal struct hb { }
	internal struct hc { }
	internal struct hd { }
	internal struct he { }
	internal struct hf { }
	internal struct hg { }
	internal struct hh
	{
		/// <summary>
		/// Nested the same way; it shares no layout with its enclosing struct, which is empty too.
		/// </summary>
		internal struct _Node { }
	}
	internal struct hi { }
	internal struct hj { }
	internal struct hk { }
	internal struct hl { }
	internal struct hm { }
	internal struct hn { }
	internal struct ib { }
	internal struct ic { }
	internal struct invalid_argument { }
	internal struct _Iterator_base_aux { }
	internal struct locale
	{
		internal struct id { }
	}
	/// <summary>
	/// Each set of type arguments makes a separate pointer type, and none of them has fields or a
	/// size beyond C#'s one byte for an empty struct.
	/// </summary>
	internal struct map<TKey, TValue> { }
	internal struct out_of_range { }
	internal struct pair<T1, T2> { }
	internal struct runtime_error { }
	internal struct set<T> { }
	internal struct vector<T> { }
}
