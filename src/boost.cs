// Native boost types of the module's native half. Module1 only points at them.

namespace boost
{
	/// <summary>
	/// Each struct here declares no fields and no size, so C# gives it a size of one byte; it
	/// serves only as a distinct pointer type, and nothing can read a native object's layout
	/// through it.
	/// </summary>
	internal struct aj { }
	internal struct bad_lexical_cast { }
	internal struct df { }
	internal struct exception { }
	internal struct format { }
	/// <summary>
	/// The type argument only tells pointer types apart at compile time; no field or size depends
	/// on it.
	/// </summary>
	internal struct shared_ptr<T> { }

	namespace date_time
	{
		/// <summary>
		/// An enum with no named members: its underlying type is int, and any value reaches it only
		/// by casting a number.
		/// </summary>
		internal enum special_values { }
	}

	namespace detail
	{
		internal struct cp { }
		internal struct cq { }
		internal struct cr { }
		internal struct dg { }
		internal struct ho { }
		internal struct hp { }
		internal struct hq { }
		internal struct ie { }
		internal struct ig { }
		/// <summary>
		/// These are empty and unrelated structs as well, so a pointer to one converts to a pointer
		/// to another only by an explicit cast.
		/// </summary>
		internal struct shared_count { }
		internal struct sp_counted_base { }
		internal struct sp_empty { }
	}

	namespace exception_detail
	{
		internal struct az { }
		internal struct bu { }
		internal struct bv { }
		internal struct bw { }
		internal struct bx { }
		internal struct bz { }
		internal struct ca { }
		internal struct cb { }
		internal struct cc { }
		internal struct cd { }
		internal struct ce { }
		internal struct cf { }
		internal struct cg { }
		internal struct ch { }
		internal struct ci { }
		internal struct cj { }
		internal struct ck { }
		internal struct cl { }
		internal struct clone_base { }
		internal struct cm { }
		internal struct cs { }
		internal struct ct { }
		internal struct cy { }
		internal struct cz { }
		internal struct da { }
		internal struct db { }
		internal struct dc { }
		internal struct dd { }
	}

	namespace gregorian
	{
		internal struct bad_day_of_month { }
		internal struct bad_day_of_year { }
		internal struct bad_month { }
		internal struct bad_weekday { }
		internal struct bad_year { }
	}

	namespace io
	{
		internal struct bad_format_string { }
		internal struct cx { }
		internal struct format_error { }
		internal struct too_few_args { }
		internal struct too_many_args { }
	}

	namespace local_time
	{
		internal struct local_date_time { }
		internal struct time_zone_ptr { }
	}

	namespace math
	{
		internal struct rounding_error { }
	}

	namespace posix_time
	{
		internal struct ptime { }
	}
}
