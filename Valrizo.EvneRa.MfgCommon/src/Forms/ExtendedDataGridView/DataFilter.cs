/*
 * Builds a row filter expression for a grid from conditions set per column, using LIKE, comparison
 * and #date# literal syntax. Each Add overload turns a text pattern, numeric range, date range,
 * check state or bool into one expression string, and stores it in filters under the column name.
 * FilterString joins all stored expressions with AND. Most overloads also record their raw input
 * in filterData with a type tag, so the settings can be read back later. Empty or "*" text, two
 * NaNs, a full date span or Indeterminate remove that column's condition instead of setting one.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Text;

/// <summary>
/// ExtendedDataGridView名前空間
/// </summary>
namespace Valrizo.EvneRa.MfgCommon.Forms.ExtendedDataGridView
{
	/// <summary>
	/// DataFilterクラス
	/// </summary>
	public class DataFilter
	{
		//*********************************************************************
		/// <summary>
		/// 内部クラスでフィルター情報を保持
		/// </summary>
		internal class FilterData
		{
			/// <summary>
			/// フィルタータイプ
			/// </summary>
			internal enum FilterTypeEnum
			{
				/// <summary>
				/// 文字列
				/// </summary>
				String,
				/// <summary>
				/// Boolean
				/// </summary>
				Boolean,
				/// <summary>
				/// 数字
				/// </summary>
				Number,
				/// <summary>
				/// 日付
				/// </summary>
				Date,
			}

			/// <summary>ColumnName</summary>
			public string		ColumnName	{ get; set; }
			/// <summary>FilterType</summary>
			public FilterTypeEnum	FilterType	{ get; set; }
			/// <summary>Data</summary>
			public object		Data		{ get; set; }
		}

		//*********************************************************************
		/// <summary>
		/// ブール値のENUM
		/// </summary>
		internal enum	BoolValueEnum
		{
			/// <summary>
			/// false
			/// </summary>
			False,
			/// <summary>
			/// true
			/// </summary>
			True,
			/// <summary>
			/// null
			/// </summary>
			Null,
			/// <summary>
			/// フィルター削除
			/// </summary>
			RemoveFilter
		}

		//*********************************************************************
		// 宣言
		private Dictionary<string, string>	filters;
		/// <summary>FilterData</summary>
		internal List<FilterData>			filterData;
		/// <summary>StringフィルターをLIKEで使用</summary>
		private bool							useStringFilterAsLike = true;

		/// <summary>最大日付</summary>
		private readonly DateTime			maxDate = new DateTime(2099, 12, 31);
		/// <summary>最小日付</summary>
		private readonly DateTime			minDate = new DateTime(1900, 1, 1);

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DataFilter ()
		{
			// Dictionaryを初期化
			filters = new Dictionary<string, string> ();
			// filterData holds at most one entry per column, because UpdateFilterData overwrites
			// an entry it finds by column name.
			filterData = new List<FilterData> ();
		}

		/// <summary>
		/// フィルター文字列を取得します。
		/// </summary>
		/// <value>今有効なフィルター文字列。</value>
		public string			FilterString
		{
			get
			{
				// The conditions appear in the dictionary's enumeration order, and no filters give
				// an empty string. For example, two columns give "(Name LIKE '%ab%') AND Qty>=3".
				string[]	sArr = new string [ filters.Count ];
				filters.Values.CopyTo ( sArr, 0 );
				return string.Join ( " AND ", sArr );
			}
		}

		/// <summary>
		/// Stringフィルターを指定文字列LIKE指定にするかどうかを指定する
		/// </summary>
		/// <value>true:%付きで検索、false:厳密な検索</value>
		public bool				UseStringFilterAsLike
		{
			get { return useStringFilterAsLike; }
			set { useStringFilterAsLike = value; }
		}
		
		#region 外部公開Method

		//=================================================================
		/// <summary>
		/// フィルターの条件を追加する。
		/// </summary>
		/// <param name="columnName">カラム名</param>
		/// <param name="text">フィルター文字列
		/// 複数指定した場合は「or」で検索を行います。
		/// Stringの場合はLike比較になります。
		/// Stringの場合、!を指定すればnullまたは空文字の行、!!を指定すればnullでも空文字でもない行を
		/// 比較することもできます。
		/// </param>
		public void				Add ( string columnName, string text )
		{
			// Empty text or a lone "*" means no restriction, so the column's condition is dropped
			// rather than replaced.
			if (string.IsNullOrEmpty(text) || (text == "*"))
			{
				RemoveFilter ( columnName );
			}
			else
			{
				string			filter = "(";
				string			or = string.Empty;
				// Semicolons separate alternatives that are ORed together, and empty pieces such
				// as the middle of "a;;b" are skipped. In LIKE mode, "ab;!" on Name gives "((Name
				// LIKE '%ab%') OR (Name IS NULL OR Name = ''))".
				string[]		sArr = text.Split ( new []{ ';' }, StringSplitOptions.RemoveEmptyEntries );
				foreach (string s in sArr)
				{
					// "!" and "!!" must match the whole piece. They select rows whose value is
					// null or empty, and rows whose value is neither.
					if ( s.Equals ( "!" ) )
						filter += String.Format("{0}({1} IS NULL OR {1} = '')", or, columnName );
					else if ( s.Equals ( "!!" ) )
						filter += String.Format("{0}({1} IS NOT NULL AND {1} <> '')", or, columnName );
				    else if ( s.StartsWith ( "!=" ) && s.Length > 2 )
					{
						// A piece starting with "!=" and followed by more text negates the LIKE
						// test on the rest. For example, "!=ab" gives "( NOT (Name LIKE '%ab%'))"
						// in LIKE mode.
						var	sWildCard = s.Substring ( 2 );
						string	format = UseStringFilterAsLike ? "{2}( NOT ({0} LIKE '%{1}%'))" : "{2}( NOT ({0} LIKE '{1}'))";
						// *も指定可能になったので補正する必要がある
						string	arg =  UseStringFilterAsLike ? StringForLikeClause(sWildCard) : StringForLikeClauseInnerWildCard(columnName, sWildCard);
						filter += string.Format(format, columnName, arg, or);
					}
					else
					{
						string	format = UseStringFilterAsLike ? "{2}({0} LIKE '%{1}%')" : "{2}({0} LIKE '{1}')";
						// *も指定可能になったので補正する必要がある
						string	arg =  UseStringFilterAsLike ? StringForLikeClause(s) : StringForLikeClauseInnerWildCard(columnName, s);
						filter += String.Format(format, columnName, arg, or );
					}
					// The separator is set only after the first piece, so the first alternative
					// has no leading OR.
					or = " OR ";
				}
				filter += ")";
				// Both the built expression and the raw text are stored, replacing any earlier
				// condition for this column.
				UpdateExpression ( columnName, filter );
				UpdateFilterData ( columnName, text );
			}
		}

		//=================================================================
		/// <summary>
		/// フィルターの条件を追加する。
		/// </summary>
		/// <param name="columnName">カラム名</param>
		/// <param name="min">基準値</param>
		/// <param name="max">最大値</param>
		/// <remarks>
		///	minとmaxが同じ場合は完全一致でフィルターします。                              <br />
		///	minとmaxを逆にすれば、範囲外を条件にすることが可能になります。               <br />
		///	maxをDoubleNaNにするとmin以上で比較し、minをDoubleNaNにするとmax以下で比較する。
		///	minもmaxもDoubleNaNを指定した場合フィルター設定を解除します。
		///	「=」または「&gt;,&lt;」のみを使用して比較するため、NULL値を持つセルは比較から除外されます。
		/// </remarks>
		public void				Add ( string columnName, double min, double max )
		{
			if ( double.IsNaN(min) && double.IsNaN(max) )
			{
				RemoveFilter ( columnName );
			}
			else
			{
				string	filter;
				// Invariant culture always writes the decimal point as '.', so 1.5 does not become
				// "1,5" in cultures that use a comma.
				string	minValue = min.ToString (CultureInfo.InvariantCulture);
				string	maxValue = max.ToString (CultureInfo.InvariantCulture);
				// Equality is tested first, and NaN never equals anything, so a single NaN falls
				// through to the open-ended branches. Reversed bounds test outside the range: min
				// 10, max 5 gives "(Col<=5 OR Col>=10)".
				if ( min == max )
					filter	= String.Format ( "{0}={1}",				columnName, minValue );
				else if ( double.IsNaN(max) )
					filter	= String.Format ( "{0}>={1}",				columnName, minValue );
				else if ( double.IsNaN(min) )
					filter	= String.Format ( "{0}<={1}",				columnName, maxValue );
				else if ( min < max )
					filter	= String.Format ( "({0}>={1} AND {0}<={2})", columnName, minValue, maxValue );
				else if ( min > max )
					filter	= String.Format ( "({0}<={1} OR {0}>={2})",  columnName, maxValue, minValue );
				else
					throw new ArgumentException ( "Invalid integer min, max" );

				UpdateExpression ( columnName, filter );
				UpdateFilterData ( columnName, min, max );
			}
		}

		//=================================================================
		/// <summary>
		/// フィルターの条件を追加する。
		/// </summary>
		/// <param name="columnName">カラム名</param>
		/// <param name="min">基準値</param>
		/// <param name="max">最大値</param>
		/// <remarks>
		///	minとmaxが同じ場合は完全一致でフィルターします。                              <br />
		///	minとmaxを逆にすれば、範囲外を条件にすることが可能になります。               <br />
		///	maxをDateTime.MaxValueにするとmin以上で比較し、minをDateTime.MinValueにするとmax以下で比較する。（ともに時間は条件外）
		///	minとmaxを.Maxvalue&Minvalueを指定した場合フィルター設定を解除します。
		///	「=」または「&gt;,&lt;」のみを使用して比較するため、NULL値を持つセルは比較から除外されます。
		/// </remarks>
		public void				Add ( string columnName, DateTime min, DateTime max )
		{
			// The filter is cleared only when both bounds reach or pass minDate and maxDate. Any
			// narrower span still builds a condition.
			if ( ( min <= minDate ) && ( max >= maxDate ) )
			{
				RemoveFilter ( columnName );
			}
			else
			{
				string	filter;
				// The format keeps only the date part, so times on min and max are left out of the
				// literal. Month comes first, and invariant culture keeps '/' as the separator.
				const string	fmt = "#MM/dd/yyyy#";
				string	minValue = min.ToString ( fmt, CultureInfo.InvariantCulture );
				string	maxValue = max.ToString ( fmt, CultureInfo.InvariantCulture );
				// min == max compares the full DateTime including its time, while the literals
				// carry only the date. An open end is recognised only for exactly
				// DateTime.MaxValue or MinValue; other values still produce a bounded range.
				if ( min == max )
					filter	= String.Format ( "{0}={1}",					columnName, minValue );
				else if ( max == DateTime.MaxValue )
					filter	= String.Format ( "{0}>={1}",					columnName, minValue );
				else if ( min == DateTime.MinValue )
					filter	= String.Format ( "{0}<={1}",					columnName, maxValue );
				else if ( min < max )
					filter	= String.Format ( "({0}>={1} AND {0}<={2})", columnName, minValue, maxValue );
				else if ( min > max )
					filter	= String.Format ( "({0}<={1} OR {0}>={2})",  columnName, maxValue, minValue );
				else
					throw new ArgumentException ( "Invalid integer min, max" );

				UpdateExpression ( columnName, filter );
				UpdateFilterData ( columnName, min, max );
			}
		}

		/// <summary>
		/// フィルターの条件を追加する。
		/// </summary>
		/// <param name="columnName">カラム名。</param>
		/// <param name="state">チェック状態。</param>
		/// <remarks>
		/// <paramref name="state"/>が<see cref="CheckState.Checked"/>の場合、
		/// <see cref="DataGridViewColumn.ValueType"/>を<see cref="bool"/>または<see cref="BoolValueEnum"/>
		/// にしておくことを推奨します。
		/// これは非ターゲットデータもフィルターで除外するためです。
		/// </remarks>
		public void				Add ( string columnName, CheckState state )
		{
			// Checked uses the bare column as a boolean test, so only true rows pass. Unchecked
			// keeps false and null rows, and Indeterminate drops the condition. This overload
			// stores the expression only and records nothing in filterData.
			string	filter;
			switch (state)
			{
				case CheckState.Checked:
					filter = string.Format("{0}", columnName);
					break;
				case CheckState.Indeterminate:
					RemoveFilter ( columnName );
					return;
				case CheckState.Unchecked:
					filter = string.Format("(NOT {0} OR {0} IS NULL)", columnName);
					break;
				// A value outside the three defined states leaves every filter unchanged.
				default:
					return;
			}

			UpdateExpression ( columnName, filter );
		}

		/// <summary>
		/// フィルターの条件を追加する。
		/// これは<see cref="DataGridViewCheckBoxColumn.ValueType"/>用です。
		/// </summary>
		/// <param name="columnName">カラム名。</param>
		/// <param name="value">bool値。</param>
		/// <remarks>
		/// <see cref="Add(string, CheckState)"/>との違いは、非ターゲットのデータはnullではなくfalseが格納されているとします。
		/// </remarks>
		public void				Add ( string columnName, bool value )
		{
			string	filter = string.Empty;

			// Builds the same expressions as Checked and Unchecked, but it also records the choice
			// in filterData as a Boolean entry.
			if ( value )
			{
				filter = string.Format ( "{0}", columnName );
			}
			else
			{
				filter = string.Format ( "(NOT {0} OR {0} IS NULL)", columnName );
			}

			UpdateExpression ( columnName, filter );
			UpdateFilterData ( columnName, value );
		}

		/// <summary>
		/// フィルターの条件を消去する。
		/// </summary>
		public void				Clear ()
		{
			// Only the expressions are cleared, so FilterString becomes empty; filterData entries
			// stay in place.
			filters.Clear ();
		}

		/// <summary>
		/// フィルターの条件をカラム指定で消去する
		/// </summary>
		/// <param name="columnName">削除したい条件のカラム名</param>
		public void				RemoveFilter ( string columnName )
		{
			// Removing a column that has no condition does nothing, because Remove finds no key
			// and Find returns null. Any exception, such as one for a null column name, is
			// rethrown unchanged.
			try
			{
				// 保有するフィルター情報から削除する
				filters.Remove ( columnName );
				// フィルター情報から削除する
				FilterData fd = filterData.Find ( f => f.ColumnName == columnName );
				if ( fd != null ) filterData.Remove ( fd );
			}
			catch ( Exception )
			{
				throw;
			}
		}
		#endregion

		#region 内部Method
		//=================================================================
		/// <summary>
		/// フィルター用に成形した文字列を返す
		/// '文字を''に置換、*を[*]に置換
		/// </summary>
		private string			StringForLikeClause ( string arg )
		{
			// フィルター中の「*」はワイルドカードとして使用されるので、
			// 「*」を指定したい場合は、「[*]」のように
			// 「[]」で囲んで指定する必要がある
			var			ar = new List<char> ( "*%[]".ToCharArray () );
			// 分からないので、十分な長さを(^_^;)
			var			sb = new StringBuilder ( arg.Length + 10 );
			// Each of * % [ ] is wrapped in brackets so it matches literally, and each single
			// quote is doubled so it stays inside the quoted literal. For example, "50%'s" becomes
			// "50[%]''s".
			foreach (char c in arg)
			{
				if ( ar.Contains ( c ) )
					// 予約文字なら[]で囲む
					sb.AppendFormat ( "[{0}]", c );
				else if ( c == '\'' )
					sb.Append ( "''" );
				else
					sb.Append ( c );
			}
			return sb.ToString ();
		}

		/// <summary>
		/// WILD CARDを複数指定した時の補正
		/// </summary>
		private string			StringForLikeClauseInnerWildCard(string columnName, string arg)
		{
			// Like Filter "aa*cc*ee" に対して不足の条件を追加 (" AND column LIKE '*cc*ee'")
			return arg.Replace("'", "''").Replace("*", string.Format("*' AND {0} LIKE '*", columnName));
		}

		/// <summary>
		/// フィルター式を更新する。
		/// キーがすでに存在する場合は、置換作業をDictionaryが行ってくれるので、メソッドの分離の必要はないですが・・・
		/// </summary>
		private void			UpdateExpression ( string columnName, string expression )
		{
			try
			{
				// The indexer adds a missing key or replaces an existing one, so each column keeps
				// one expression and a later Add overrides an earlier one.
				filters [ columnName ] = expression;
			}
			catch
			{
				filters.Add ( columnName, expression );
			}
		}

		/// <summary>
		/// フィルター設定情報を更新する
		/// </summary>
		/// <param name="columnName">カラム名</param>
		/// <param name="text">FilterText（String）</param>
		private void			UpdateFilterData ( string columnName, string text )
		{
			// String entries store the raw text as typed, semicolons and markers included, rather
			// than the built expression.
			UpdateFilterData ( columnName, FilterData.FilterTypeEnum.String, text );
		}

		/// <summary>
		/// フィルター設定情報を更新する(Bool)
		/// </summary>
		/// <param name="columnName">カラム名</param>
		/// <param name="value">TrueかFalse</param>
		private void			UpdateFilterData ( string columnName, bool value )
		{
			UpdateFilterData ( columnName, FilterData.FilterTypeEnum.Boolean, value );
		}
		
		/// <summary>
		/// フィルター設定情報を更新する（Number)
		/// </summary>
		/// <param name="columnName">カラム名</param>
		/// <param name="min">Min値</param>
		/// <param name="max">Max値</param>
		private void			UpdateFilterData ( string columnName, double min, double max )
		{
			// Number and Date entries store a two-element array of min then max as Data; Boolean
			// entries store the bool itself.
			UpdateFilterData ( columnName, FilterData.FilterTypeEnum.Number, new []{ min, max } );
		}

		/// <summary>
		/// フィルター設定情報を更新する（Date)
		/// </summary>
		/// <param name="columnName">カラム名</param>
		/// <param name="min">Min値</param>
		/// <param name="max">Max値</param>
		private void			UpdateFilterData ( string columnName, DateTime min, DateTime max )
		{
			UpdateFilterData ( columnName, FilterData.FilterTypeEnum.Date, new [] { min, max } );
		}

		private void			UpdateFilterData ( string columnName, FilterData.FilterTypeEnum filterType, object data )
		{
			// The entry is found by an exact, case-sensitive column name match. A later call of a
			// different kind for the same column overwrites both the type tag and the data.
			FilterData fd = filterData.Find ( f => f.ColumnName == columnName );
			if ( fd == null )
				// 無ければ追加
				filterData.Add ( new FilterData ()
				{
					ColumnName	= columnName,
					FilterType	= filterType,
					Data		= data
				} );
			else
			{
				// フィルター設定情報を上書きする
				fd.FilterType	= filterType;
				fd.Data			= data;
			}
		}
		#endregion

	}
}
