/*
 * Represents dates and times as milliseconds since the OLE Automation epoch, stored in the f_dt
 * field of the nested St_date_time structure. Builders store DateTime.ToOADate() times 24 times
 * 3.6e6, and the component getters divide by the same factors before calling DateTime.FromOADate.
 * The static builders (M_Date, M_Now, M_UTC_now, M_Date_time) wrap such a number in a new
 * St_date_time reference. The arithmetic helpers add milliseconds to a value or subtract two
 * values. M_Format turns a value into text from a bracketed pattern. C_Date_time also carries the
 * AL4 object plumbing: RTTI answers, constructors, and a NONE/dummy pair that
 * init_class_C_Date_time sets up.
 */
using System;
namespace AL4_project
{
public class C_Date_time : AL4.AL4_object
{
public static int First_localize_item_C_Date_time;
public static C_Date_time NoneObj_C_Date_time;
public static C_Date_time DummyObj_C_Date_time;
public static string[] Names_E_day;
public static AL4.FixAStr DATA;

static C_Date_time()
{
First_localize_item_C_Date_time=0;
// The order follows .NET DayOfWeek, where Sunday is 0, so a value from M_Week_day can index this
// array directly. The surrounding quotes are stripped again by M_Weekday_name.
Names_E_day=new string[]{"'SUNDAY'","'MONDAY'","'TUESDAY'","'WEDNESDAY'","'THURSDAY'","'FRIDAY'","'SATURDAY'"};
DATA=new AL4.FixAStr(new string[]{""});
}

/// <summary>
/// Reports the fixed type code 60 and a single RTTI field named DATA. Every setter below returns
/// false, so no field can be assigned through RTTI.
/// </summary>
public override int RTTI_object_type()
{
 return 60;
}
public override int RTTI_object_field_count()
{
 return 1;
}
public override string RTTI_object_field_name(int index)
{
 if(index==0)
  return "DATA";
 return "";
}
/// <summary>
/// For field 0, What values 0 to 3 return fixed codes and What 4 returns the number of strings in
/// DATA. Any other field or What value gives 0.
/// </summary>
public override int RTTI_object_info_field(int index,int What)
{
 if(index==0)
 {
  switch(What)
  {
   case 0: return 5;
   case 1: return 1;
   case 2: return 1;
   case 3: return 1;
   case 4: return DATA.Count;
  }
 }
 return 0;
}
public override string RTTI_object_get_string(int index,int Index_in_array)
{
 return "";
}
public override bool RTTI_object_set_bool(int index,bool Value,int Index_in_array)
{
 return false;
}
public override bool RTTI_object_set_int(int index,long Value,int Index_in_array)
{
 return false;
}
public override bool RTTI_object_set_real(int index,double Value,int Index_in_array)
{
 return false;
}
public override bool RTTI_object_set_string(int index,string Value,int Index_in_array)
{
 return false;
}

public C_Date_time Write
{
 get { return (C_Date_time)write; }
 set { write=value; }
}

/// <summary>
/// Creates an instance, links it to itself through Write and the Do methods object, then runs both
/// field initialisers before handing back the hard link. New_nofields takes the same steps but
/// skips the initialisers and passes a different second argument to the hard Ref_obj.
/// </summary>
public static AL4.Ref_obj New(){
C_Date_time _OB=new C_Date_time();
_OB.hard_link=new AL4.Ref_obj(_OB,0);
_OB.weak_link=new AL4.Ref_obj(_OB,1);
_OB.Write=_OB;
_OB.Do.This_obj=_OB.weak_link.Obj;
Do_init_fields_simple(_OB);
Do_init_fields_not_simple(_OB);
return _OB.hard_link;
}

public static void Do_init_fields_simple(C_Date_time Result){
}

public static void Do_init_fields_not_simple(C_Date_time Result){
}

public static AL4.Ref_obj New_nofields(){
C_Date_time _OB=new C_Date_time();
_OB.hard_link=new AL4.Ref_obj(_OB,2);
_OB.weak_link=new AL4.Ref_obj(_OB,1);
_OB.Write=_OB;
_OB.Do.This_obj=_OB.weak_link.Obj;
return _OB.hard_link;
}

public static AL4.Ref_obj New_owned(AL4.Ref_obj owner){
AL4.Ref_obj t_obj=New();
t_obj.Obj.Owned_by(owner);
return t_obj;
}

/// <summary>
/// Must run before NONE_obj_instance is used, since that returns NoneObj_C_Date_time's hard link.
/// The NONE object's hard count is set to -1. Its write is redirected to DummyObj, so anything
/// written through NoneObj.Write lands on the dummy instead.
/// </summary>
public static void init_class_C_Date_time()
{
    NoneObj_C_Date_time=(C_Date_time)New_nofields().Obj;
    NoneObj_C_Date_time.hard_link.Count=-1;
    NoneObj_C_Date_time.Is_NONE_object=true;
    DummyObj_C_Date_time=(C_Date_time)New_nofields().Obj;
    NoneObj_C_Date_time.write=DummyObj_C_Date_time;
    NoneObj_C_Date_time.DO=new Noneclass_C_Date_time(NoneObj_C_Date_time);
    DummyObj_C_Date_time.DO=new Noneclass_C_Date_time(DummyObj_C_Date_time);
}

    public override AL4.AL4_object NONE_base_obj()
    {
     return null;
    }

    public override AL4.Ref_obj NONE_obj_instance()
    {
     return NoneObj_C_Date_time.hard_link;
    }

    public Methods_C_Date_time Do
    {
    get { return (Methods_C_Date_time)DO; }
    }

    public C_Date_time()
    {
    DO=new Methods_C_Date_time(this);
    }

/// <summary>
/// Reads the raw millisecond count. The cast throws InvalidCastException if the referenced object
/// is not an St_date_time.
/// </summary>
public static double M_DT(AL4.Ref_obj X_V)
{
 double _Result=0d;
 _Result=((St_date_time)X_V.Obj).f_dt;
 return _Result;
}

/// <summary>
/// Wraps an already converted millisecond value in a fresh St_date_time. No range check is made
/// here; an out-of-range value only fails later, when a getter calls FromOADate.
/// </summary>
public static AL4.Ref_obj M_Date_time(double X_DT)
{
 AL4.Ref_obj _Result=St_date_time.New();
 AL4.AL4_object.Object_assign_hard(ref _Result,St_date_time.New().Obj);
 ((St_date_time)_Result.Obj.write).f_dt=X_DT;
 return _Result;
}

public static AL4.Ref_obj M_Date(long X_Year,long X_Month,long X_Day)
{
 AL4.Ref_obj _Result=St_date_time.New();
 AL4.AL4_object.Object_assign_hard(ref _Result,M_Date_time(M_get_Date(X_Year,X_Month,X_Day)).Obj);
 _Result.Ref_dec_hard();
 return _Result;
}

/// <summary>
/// Converts a calendar date to milliseconds at midnight, so 1 January 1900 gives 2 × 86,400,000 =
/// 172,800,000. An invalid date such as 30 February makes the DateTime constructor throw. The
/// exception is passed to Any_exception and the result stays 0, the OLE epoch itself.
/// </summary>
public static double M_get_Date(long X_Year,long X_Month,long X_Day)
{
 double _Result=0d;
 try
 {
  DateTime date=new DateTime((int)X_Year,(int)X_Month,(int)X_Day);
  _Result=date.ToOADate()*24d*3.6e+06;
 }
 catch(Exception ex)
 {
  AL4.AL4_system.Any_exception(ex);
 }
 return _Result;
}

public static AL4.Ref_obj M_Now()
{
 AL4.Ref_obj _Result=St_date_time.New();
 AL4.AL4_object.Object_assign_hard(ref _Result,M_Date_time(M_get_Now()).Obj);
 _Result.Ref_dec_hard();
 return _Result;
}

public static double M_get_Now()
{
 double _Result=0d;
 // Local wall-clock time, so the value depends on the machine's time zone. M_get_UTC below gives
 // the matching UTC reading.
 _Result=DateTime.Now.ToOADate()*24d*3.6e+06;
 return _Result;
}

public static AL4.Ref_obj M_UTC_now()
{
 AL4.Ref_obj _Result=St_date_time.New();
 AL4.AL4_object.Object_assign_hard(ref _Result,M_Date_time(M_get_UTC()).Obj);
 _Result.Ref_dec_hard();
 return _Result;
}

public static double M_get_UTC()
{
 double _Result=0d;
 _Result=DateTime.UtcNow.ToOADate()*24d*3.6e+06;
 return _Result;
}

/// <summary>
/// Shifts a local time to UTC by the offset between the two clocks read now. With a local zone of
/// UTC+2, utc_now minus local_now is about -120 minutes, so 14:00 becomes 12:00. The minutes are
/// truncated toward zero, and the offset is always taken from the present moment, not from X_T's
/// date.
/// </summary>
public static AL4.Ref_obj M_Local_to_system(AL4.Ref_obj X_T)
{
 AL4.Ref_obj _Result=St_date_time.New();
 AL4.Ref_obj utc_now=St_date_time.New();
 AL4.Ref_obj local_now=St_date_time.New();
 double minutes=0d;
 try
 {
  AL4.AL4_object.Object_assign_hard(ref utc_now,M_UTC_now().Obj);
  utc_now.Ref_dec_hard();
  AL4.AL4_object.Object_assign_hard(ref local_now,M_Now().Obj);
  local_now.Ref_dec_hard();
  minutes=M_Minutes_diff(utc_now,local_now);
  AL4.AL4_object.Object_assign_hard(ref _Result,M_Add_minutes(X_T,(long)Math.Truncate(minutes)).Obj);
  _Result.Ref_dec_hard();
  return _Result;
 }
 finally
 {
  utc_now.Discard_struct();
  local_now.Discard_struct();
 }
}

/// <summary>
/// Adds calendar months while keeping the time of day. The time is first split off as the
/// difference between X_DT and its midnight, then added back after the new date is built.
/// </summary>
public static AL4.Ref_obj M_Add_months(AL4.Ref_obj X_DT,long X_M)
{
 AL4.Ref_obj _Result=St_date_time.New();
 long year=0L;
 long month=0L;
 long day=0L;
 double time_part=0d;
 AL4.Ref_obj only_date=St_date_time.New();
 bool leap=false;
 try
 {
  year=M_Year(X_DT);
  month=M_Month(X_DT);
  day=M_Day(X_DT);
  AL4.AL4_object.Object_assign_hard(ref only_date,M_Only_date(X_DT).Obj);
  only_date.Ref_dec_hard();
  time_part=((St_date_time)X_DT.Obj).f_dt-((St_date_time)only_date.Obj).f_dt;
  // After adding, month may fall outside 1 to 12. Each loop pass wraps it by 12 and moves the
  // year, and stops as soon as it is back in range. For example, November plus 14 gives 25, then
  // 13 with year+1, then 1 with year+2. February minus 3 gives -1, then 11 with year-1.
  month+=X_M;
  if(X_M>0L)
  {
   for(long j=1L;j<=X_M;j++)
   {
    if(month<=12L)
     break;
    month-=12L;
    year++;
   }
  }
  else
  {
   for(long j=-1L;j>=X_M;j--)
   {
    if(month>=1L)
     break;
    month+=12L;
    year--;
   }
  }
  // A day past the end of the target month spills into the next month instead of being clamped. 31
  // March plus one month gives April with day 31, which becomes day 1 of May. Without this, M_Date
  // would receive an invalid date and yield 0.
  if(month==4L||month==6L||month==9L||month==11L)
  {
   if(day>30L)
   {
    day-=30L;
    month++;
    if(month==13L)
    {
     month=1L;
     year++;
    }
   }
  }
  else if(month==2L)
  {
   // For February the overflow lands in March. 31 January plus one month gives 3 March in a common
   // year (31-28) and 2 March in a leap year (31-29).
   leap=M_Is_leap_year(year);
   if(day>28L && !leap || day>29L && leap)
   {
    if(leap)
     day-=29L;
    else
     day-=28L;
    month=3L;
   }
  }
  AL4.AL4_object.Object_assign_hard(ref _Result,M_Date(year,month,day).Obj);
  _Result.Ref_dec_hard();
  ((St_date_time)_Result.Obj.write).f_dt=((St_date_time)_Result.Obj).f_dt+time_part;
  return _Result;
 }
 finally
 {
  only_date.Discard_struct();
 }
}

/// <summary>
/// Fractional days are allowed. Adding 1.5 days adds 1.5 × 86,400,000 = 129,600,000 ms.
/// </summary>
public static AL4.Ref_obj M_Add_days(AL4.Ref_obj X_DT_source,double X_D)
{
 AL4.Ref_obj _Result=St_date_time.New();
 AL4.AL4_object.Object_assign_hard(ref _Result,M_Date_time(M_DT(X_DT_source)+X_D*24d*3.6e+06).Obj);
 _Result.Ref_dec_hard();
 return _Result;
}

public static AL4.Ref_obj M_Add_hours(AL4.Ref_obj X_DT_source,long X_Hours)
{
 AL4.Ref_obj _Result=St_date_time.New();
 // Besides the hours, this adds a fixed 0.25 ms. So a result converted back through M_Difference
 // differs from an exact multiple of 3,600,000 by that amount.
 AL4.AL4_object.Object_assign_hard(ref _Result,M_Date_time(M_DT(X_DT_source)+X_Hours*3600000L+0.25).Obj);
 _Result.Ref_dec_hard();
 return _Result;
}

public static AL4.Ref_obj M_Add_minutes(AL4.Ref_obj X_DT_source,long X_M)
{
 AL4.Ref_obj _Result=St_date_time.New();
 AL4.AL4_object.Object_assign_hard(ref _Result,M_Date_time(M_DT(X_DT_source)+X_M*60000L).Obj);
 _Result.Ref_dec_hard();
 return _Result;
}

public static AL4.Ref_obj M_Add_seconds(AL4.Ref_obj X_DT_source,long X_S)
{
 AL4.Ref_obj _Result=St_date_time.New();
 AL4.AL4_object.Object_assign_hard(ref _Result,M_Date_time(M_DT(X_DT_source)+X_S*1000L).Obj);
 _Result.Ref_dec_hard();
 return _Result;
}

public static AL4.Ref_obj M_Add_millisec(AL4.Ref_obj X_DT_source,long X_MS)
{
 AL4.Ref_obj _Result=St_date_time.New();
 AL4.AL4_object.Object_assign_hard(ref _Result,M_Date_time(M_DT(X_DT_source)+X_MS).Obj);
 _Result.Ref_dec_hard();
 return _Result;
}

/// <summary>
/// Returns the difference A minus B in days, dividing the millisecond gap by 86,400,000. So a
/// 36-hour gap gives 1.5, and the sign is negative when A is earlier.
/// </summary>
public static double M_Difference(AL4.Ref_obj X_A,AL4.Ref_obj X_B)
{
 double _Result=0d;
 _Result=AL4.AL4_system.Safe_div(M_DT(X_A)-M_DT(X_B),8.64e+07);
 return _Result;
}

/// <summary>
/// Returns the raw millisecond gap, the same value as M_Milliseconds_diff. Callers use only its
/// sign or zero to order two values.
/// </summary>
public static double M_Compare(AL4.Ref_obj X_A,AL4.Ref_obj X_B)
{
 double _Result=0d;
 _Result=M_DT(X_A)-M_DT(X_B);
 return _Result;
}

public static double M_Hours_diff(AL4.Ref_obj X_A,AL4.Ref_obj X_B)
{
 double _Result=0d;
 _Result=M_Difference(X_A,X_B)*24d;
 return _Result;
}

public static double M_Minutes_diff(AL4.Ref_obj X_A,AL4.Ref_obj X_B)
{
 double _Result=0d;
 _Result=AL4.AL4_system.Safe_div(M_DT(X_A)-M_DT(X_B),60000d);
 return _Result;
}

public static double M_Seconds_diff(AL4.Ref_obj X_A,AL4.Ref_obj X_B)
{
 double _Result=0d;
 _Result=AL4.AL4_system.Safe_div(M_DT(X_A)-M_DT(X_B),1000d);
 return _Result;
}

public static double M_Milliseconds_diff(AL4.Ref_obj X_A,AL4.Ref_obj X_B)
{
 double _Result=0d;
 _Result=M_DT(X_A)-M_DT(X_B);
 return _Result;
}

/// <summary>
/// Rebuilds the value from its year, month and day through M_Date, which drops the hours, minutes
/// and milliseconds. M_Date_only simply delegates here.
/// </summary>
public static AL4.Ref_obj M_Only_date(AL4.Ref_obj X_DT_source)
{
 AL4.Ref_obj _Result=St_date_time.New();
 AL4.AL4_object.Object_assign_hard(ref _Result,M_Date(M_Year(X_DT_source),M_Month(X_DT_source),M_Day(X_DT_source)).Obj);
 _Result.Ref_dec_hard();
 return _Result;
}

public static AL4.Ref_obj M_Date_only(AL4.Ref_obj X_DT_source)
{
 AL4.Ref_obj _Result=St_date_time.New();
 AL4.AL4_object.Object_assign_hard(ref _Result,M_Only_date(X_DT_source).Obj);
 _Result.Ref_dec_hard();
 return _Result;
}

public static long M_Year(AL4.Ref_obj X_DT)
{
 return M_get_Year(M_DT(X_DT));
}

/// <summary>
/// Each M_get_ getter below reverses the storage scale, turning milliseconds back into OADate days.
/// It then reads one DateTime component. A value outside DateTime's OADate range makes FromOADate
/// throw ArgumentException.
/// </summary>
public static long M_get_Year(double X_D)
{
 return DateTime.FromOADate(X_D/24d/3.6e+06).Year;
}

public static long M_Month(AL4.Ref_obj X_DT)
{
 return M_get_Month(M_DT(X_DT));
}

public static long M_get_Month(double X_D)
{
 return DateTime.FromOADate(X_D/24d/3.6e+06).Month;
}

public static long M_Day(AL4.Ref_obj X_DT)
{
 return M_get_Day(M_DT(X_DT));
}

public static long M_get_Day(double X_D)
{
 return DateTime.FromOADate(X_D/24d/3.6e+06).Day;
}

public static byte M_Week_day(AL4.Ref_obj X_DT)
{
 return M_get_Week(M_DT(X_DT));
}

public static byte M_get_Week(double X_D)
{
 // The byte is the DayOfWeek number, 0 for Sunday through 6 for Saturday, which matches
 // Names_E_day and M_Weekday_2.
 return (byte)DateTime.FromOADate(X_D/24d/3.6e+06).DayOfWeek;
}

public static long M_Hour(AL4.Ref_obj X_DT)
{
 return M_get_Hour(M_DT(X_DT));
}

public static long M_get_Hour(double X_D)
{
 return DateTime.FromOADate(X_D/24d/3.6e+06).Hour;
}

public static long M_Minute(AL4.Ref_obj X_DT)
{
 return M_get_Minute(M_DT(X_DT));
}

public static long M_get_Minute(double X_D)
{
 return DateTime.FromOADate(X_D/24d/3.6e+06).Minute;
}

public static long M_Second(AL4.Ref_obj X_DT)
{
 return M_get_Second(M_DT(X_DT));
}

public static long M_get_Second(double X_D)
{
 return DateTime.FromOADate(X_D/24d/3.6e+06).Second;
}

public static long M_Millisec(AL4.Ref_obj X_DT)
{
 return M_get_Msec(M_DT(X_DT));
}

public static long M_get_Msec(double X_D)
{
 return DateTime.FromOADate(X_D/24d/3.6e+06).Millisecond;
}

public static long M_Day_of_year(AL4.Ref_obj X_DT)
{
 return M_get_Day_of_year(M_DT(X_DT));
}

public static long M_get_Day_of_year(double X_D)
{
 return DateTime.FromOADate(X_D/24d/3.6e+06).DayOfYear;
}

public static long M_Days_in_month(AL4.Ref_obj X_DT)
{
 return M_get_Days_in_month(M_DT(X_DT));
}

public static long M_get_Days_in_month(double X_D)
{
 DateTime date=DateTime.FromOADate(X_D/24d/3.6e+06);
 return DateTime.DaysInMonth(date.Year,date.Month);
}

/// <summary>
/// Decides leap years by building 1 February of the year and asking DateTime how many days that
/// month has. More than 28 means leap.
/// </summary>
public static bool M_Is_leap_year(long X_Y)
{
 bool _Result=false;
 AL4.Ref_obj february=St_date_time.New();
 try
 {
  AL4.AL4_object.Object_assign_hard(ref february,M_Date(X_Y,2L,1L).Obj);
  february.Ref_dec_hard();
  _Result=M_Days_in_month(february)>28L;
  return _Result;
 }
 finally
 {
  february.Discard_struct();
 }
}

/// <summary>
/// Any number outside 0 to 6 is mapped to 0, that is Sunday.
/// </summary>
public static byte M_Weekday_from_int(long X_N)
{
 byte _Result=0;
 if(X_N>=0L && X_N<=6L)
  _Result=(byte)X_N;
 return _Result;
}

public static string M_S(AL4.Ref_obj X_DT)
{
 // Uses DateTime.ToString with the current culture's default format, then right-trims the text, so
 // the output varies with the machine's culture settings.
 return C_String_functions.M_RTrim(M_get_as_str(M_DT(X_DT)));
}

public static string M_get_as_str(double X_D)
{
 return DateTime.FromOADate(X_D/24d/3.6e+06).ToString();
}

/// <summary>
/// A format with no "[" is wrapped in brackets, so the whole string is treated as a pattern. A
/// format that already contains "[" is passed as is, and text outside its brackets is copied
/// literally.
/// </summary>
public static string M_Format(AL4.Ref_obj X_DT,string X_F)
{
 string _Result="";
 if(X_F.IndexOf("[")>=0)
  _Result=M_formatted(X_DT,X_F);
 else
  _Result=M_formatted(X_DT,"["+X_F+"]");
 return _Result;
}

/// <summary>
/// Walks the format one character at a time. Outside brackets, characters are copied unchanged.
/// Inside brackets, a run of equal letters is handled once, at its last character, with count
/// holding the run length.
/// </summary>
public static string M_formatted(AL4.Ref_obj X_DT,string X_F)
{
 string _Result="";
 bool skip_to_end=false;
 bool in_pattern=false;
 long count=0L;
 for(long i=0L;i<X_F.Length;i++)
 {
  string symbol=AL4.AL4_system.Single_symbol(X_F,(int)i);
  if(symbol=="[")
  {
   // A second "[" inside a pattern is emitted literally and the pattern continues. A "]" outside
   // any pattern is also copied literally.
   if(in_pattern)
    _Result+="[";
   in_pattern=true;
   continue;
  }
  if(symbol=="]")
  {
   if(in_pattern)
   {
    in_pattern=false;
    skip_to_end=false;
    continue;
   }
   _Result+="]";
   continue;
  }
  if(!in_pattern)
  {
   _Result+=symbol;
   continue;
  }
  // A character that equals the next one is skipped so the run is only acted on at its end.
  // skip_to_end discards the remainder of a pattern after a colon list has been consumed, until
  // the closing "]".
  if(skip_to_end || symbol.Equals(AL4.AL4_system.Single_symbol(X_F,(int)(i+1L))))
   continue;
  count=1L;
  // Counts the run backwards from the current character. In "YYYY" the last Y gets count 4, in
  // "DD" count 2.
  for(long k=i-1L;k>=0L;k--)
  {
   if(!symbol.Equals(AL4.AL4_system.Single_symbol(X_F,(int)k)))
    break;
   count++;
  }
  string next=AL4.AL4_system.Single_symbol(X_F,(int)(i+1L));
  switch(symbol)
  {
   // Separators inside a pattern are copied, but a run of them collapses to one because of the
   // skip rule. The default case treats every other unknown character the same way.
   case " ":
   case ":":
   case ".":
    _Result+=symbol;
    break;
   // R only modifies the preceding Y or M, which switch to M_Rome's form of the number. R itself
   // adds no text.
   case "R":
    break;
   case "Y":
    // "YY" gives Safe_rest of the year by 100 without zero padding. Any other run length gives the
    // full year.
    if("R".Equals(next))
     _Result+=C_Mathematics.M_Rome(M_Year(X_DT));
    else if(count==2L)
     _Result+=AL4.AL4_system.Str((double)AL4.AL4_system.Safe_rest(M_Year(X_DT),100L));
    else
     _Result+=AL4.AL4_system.Str((double)M_Year(X_DT));
    break;
   case "M":
    // "M:" followed by colon-separated items picks the item at index month-1, so January selects
    // the first. The remainder of the pattern is then skipped. "MM" pads to two digits, "MMM"
    // takes a leading part of the English month name, and any other count gives the full name.
    if("R".Equals(next))
     _Result+=C_Mathematics.M_Rome(M_Month(X_DT));
    else if(":".Equals(next))
    {
     _Result+=M_scanned(AL4.AL4_system.Substring(X_F,(int)(i+2L),X_F.Length-1),M_Month(X_DT)-1L);
     skip_to_end=true;
    }
    else if(count==2L)
     _Result+=M_leading_z(AL4.AL4_system.Str((double)M_Month(X_DT)),2L);
    else if(count==3L)
     _Result+=AL4.AL4_system.Substring(M_Month_names(M_Month(X_DT)),0,2);
    else
     _Result+=M_Month_names(M_Month(X_DT));
    break;
   case "D":
    if(count==2L)
     _Result+=M_leading_z(AL4.AL4_system.Str((double)M_Day(X_DT)),2L);
    else
     _Result+=AL4.AL4_system.Str((double)M_Day(X_DT));
    break;
   case "W":
    // Works like the month case, but the colon list is indexed by weekday with Sunday at 0. "WW"
    // gives the two-letter forms from M_Weekday_2, and a single W gives the full name.
    if(":".Equals(next))
    {
     _Result+=M_scanned(AL4.AL4_system.Substring(X_F,(int)(i+2L),X_F.Length-1),M_Week_day(X_DT));
     skip_to_end=true;
    }
    else if(count==2L)
     _Result+=M_Weekday_2(M_Week_day(X_DT));
    else if(count==3L)
     _Result+=AL4.AL4_system.Substring(M_Weekday_name(M_Week_day(X_DT)),0,2);
    else
     _Result+=M_Weekday_name(M_Week_day(X_DT));
    break;
   case "H":
    if(count==2L)
     _Result+=M_leading_z(AL4.AL4_system.Str((double)M_Hour(X_DT)),2L);
    else
     _Result+=AL4.AL4_system.Str((double)M_Hour(X_DT));
    break;
   case "h":
    // Twelve-hour clock through M_twelve: hour 0 shows as 12, and 13 shows as 1.
    if(count==2L)
     _Result+=M_leading_z(AL4.AL4_system.Str((double)M_twelve(M_Hour(X_DT))),2L);
    else
     _Result+=AL4.AL4_system.Str((double)M_twelve(M_Hour(X_DT)));
    break;
   case "a":
   case "A":
    // Selects morning or afternoon through M_half_of_day. Four letters give "a.m."/"p.m.", other
    // counts "am"/"pm", and a capital A uppercases the result. A colon list may supply custom
    // texts, with index 0 before noon.
    if(":".Equals(next))
    {
     _Result+=M_scanned(AL4.AL4_system.Substring(X_F,(int)(i+2L),X_F.Length-1),M_half_of_day(M_Hour(X_DT)));
     skip_to_end=true;
    }
    else if(count==4L)
     _Result+=M_uppered_if(M_scanned("a.m.:p.m.",M_half_of_day(M_Hour(X_DT))),"A".Equals(symbol));
    else
     _Result+=M_uppered_if(M_scanned("am:pm",M_half_of_day(M_Hour(X_DT))),"A".Equals(symbol));
    break;
   case "m":
    if(count==2L)
     _Result+=M_leading_z(AL4.AL4_system.Str((double)M_Minute(X_DT)),2L);
    else
     _Result+=AL4.AL4_system.Str((double)M_Minute(X_DT));
    break;
   case "s":
    if(count==2L)
     _Result+=M_leading_z(AL4.AL4_system.Str((double)M_Second(X_DT)),2L);
    else
     _Result+=AL4.AL4_system.Str((double)M_Second(X_DT));
    break;
   case "n":
    // Milliseconds are padded to three digits for "nnn" and two for "nn". A single n leaves them
    // unpadded.
    if(count==3L)
     _Result+=M_leading_z(AL4.AL4_system.Str((double)M_Millisec(X_DT)),3L);
    else if(count==2L)
     _Result+=M_leading_z(AL4.AL4_system.Str((double)M_Millisec(X_DT)),2L);
    else
     _Result+=AL4.AL4_system.Str((double)M_Millisec(X_DT));
    break;
   default:
    _Result+=symbol;
    break;
  }
 }
 return _Result;
}

/// <summary>
/// Prepends zeros until the string reaches X_T characters. "5" with 2 becomes "05", and a string
/// already at or above the length is returned unchanged.
/// </summary>
public static string M_leading_z(string X_N,long X_T)
{
 string _Result=X_N;
 for(long i=X_N.Length+1;i<=X_T;i++)
  _Result="0"+_Result;
 return _Result;
}

/// <summary>
/// Splits X_S on colons and returns the item at X_I. "am:pm" with 1 gives "pm". The list is cleared
/// before splitting and again in finally.
/// </summary>
public static string M_scanned(string X_S,long X_I)
{
 string _Result="";
 AL4.DynAStr parts=new AL4.DynAStr();
 try
 {
  parts.Delete_range(0,2147483647L);
  C_String_functions.M_Split(parts,X_S,":");
  _Result=parts.get_str((int)X_I);
  return _Result;
 }
 finally
 {
  parts.Clear();
 }
}

/// <summary>
/// Maps 0 to 12 and 13 to 23 down by 12. Values 1 to 12 are returned unchanged, so noon stays 12.
/// </summary>
public static long M_twelve(long X_Hours)
{
 long _Result=X_Hours;
 if(_Result>12L)
  _Result-=12L;
 else if(_Result==0L)
  _Result=12L;
 return _Result;
}

/// <summary>
/// Integer division by 12 gives 0 for hours 0 to 11 and 1 for 12 to 23. Anything above 1 is also
/// capped to 1.
/// </summary>
public static long M_half_of_day(long X_Hours)
{
 long _Result=0L;
 _Result=AL4.AL4_system.Safe_div_int(X_Hours,12L);
 if(_Result>0L)
  _Result=1L;
 return _Result;
}

public static string M_uppered_if(string X_S,bool X_U)
{
 string _Result=X_S;
 if(X_U)
  _Result=C_String_functions.M_Upper(X_S);
 return _Result;
}

/// <summary>
/// X_M runs 1 to 12 and is shifted to the zero-based list index. On OutOfMemoryException the error
/// is reported first, then rethrown when Recursion_counter is above 1, otherwise an empty string is
/// returned.
/// </summary>
public static string M_Month_names(long X_M)
{
 string _Result="";
 AL4.DynAStr names=new AL4.DynAStr();
 try
 {
  names.Add("January");
  names.Add("February");
  names.Add("March");
  names.Add("April");
  names.Add("May");
  names.Add("June");
  names.Add("July");
  names.Add("August");
  names.Add("September");
  names.Add("October");
  names.Add("November");
  names.Add("December");
  _Result=names.get_str((int)(X_M-1L));
  return _Result;
 }
 catch(OutOfMemoryException ex)
 {
  AL4.AL4_system.Any_exception(ex);
  if(AL4.AL4_system.Recursion_counter>1)
   throw;
  return "";
 }
 finally
 {
  names.Clear();
 }
}

/// <summary>
/// Two-letter English weekday forms indexed as DayOfWeek. Any value above 6 yields an empty string.
/// </summary>
public static string M_Weekday_2(byte X_W)
{
 string _Result="";
 switch(X_W)
 {
  case 0: _Result="Sn"; break;
  case 1: _Result="Mo"; break;
  case 2: _Result="Tu"; break;
  case 3: _Result="Wd"; break;
  case 4: _Result="Th"; break;
  case 5: _Result="Fr"; break;
  case 6: _Result="St"; break;
 }
 return _Result;
}

public static string M_Weekday_name(byte X_W)
{
 string _Result="";
 // Strips the quote characters from the array entry, then keeps the first letter uppercase and
 // lowercases the rest, so "'MONDAY'" becomes "Monday". A byte above 6 indexes past the array and
 // throws IndexOutOfRangeException.
 _Result=AL4.AL4_system.Substring(Names_E_day[X_W],1,Names_E_day[X_W].Length-1-1);
 _Result=C_String_functions.M_Upper(AL4.AL4_system.Single_symbol(_Result,0))+C_String_functions.M_Lower(AL4.AL4_system.Substring(_Result,1,_Result.Length-1));
 return _Result;
}

/// <summary>
/// Replaces every character whose code is at or below the space character with "&lt;", its code
/// through M_Hex with width 2, and "&gt;". The loop runs from the end so that each insertion, which
/// lengthens the text, leaves the indices still to be visited unchanged.
/// </summary>
public static string M_all_bytes_as_hex(string X_S)
{
 string text=X_S;
 for(long i=X_S.Length-1;i>=0L;i--)
 {
  if(C_String_functions.M_Ord(AL4.AL4_system.Single_symbol(text,(int)i))<=C_String_functions.M_Ord(" "))
  {
   text=AL4.AL4_system.Substring(text,0,(int)i)
    +"<"
    +C_String_functions.M_Hex(C_String_functions.M_Ord(AL4.AL4_system.Single_symbol(text,(int)i)),2L)
    +">"
    +AL4.AL4_system.Substring(text,(int)(i+1L),text.Length-1);
  }
 }
 return text;
}

/// <summary>
/// The value structure behind every date in this class. f_dt holds the millisecond count described
/// above, and New initialises it to 0, the OLE epoch.
/// </summary>
public class St_date_time : AL4.Structure_any
{
 public double f_dt;
 public static St_date_time NoneObj_St_date_time;
 public static St_date_time DummyObj_St_date_time;

 public St_date_time()
 {
 }

  /// <summary>
  /// Makes an independent copy carrying the same f_dt, with new hard and weak links, so later
  /// writes to either value do not affect the other.
  /// </summary>
  public override AL4.Ref_obj Clone()
   {
   St_date_time _NEW= new St_date_time();
   _NEW.hard_link=new AL4.Ref_obj(_NEW,1);
   _NEW.weak_link=new AL4.Ref_obj(_NEW,1);
   _NEW.Write=_NEW;
   _NEW.f_dt=this.f_dt;
   return _NEW.hard_link;
  }
 public St_date_time Write
 {
  get { return (St_date_time)write; }
  set {write=value;}
 }
    public static AL4.Ref_obj New(){
St_date_time _NEW= new St_date_time();
_NEW.hard_link=new AL4.Ref_obj(_NEW,1);
_NEW.weak_link=new AL4.Ref_obj(_NEW,1);
_NEW.Write=_NEW;
Do_init_fields_simple(_NEW);
Do_init_fields_not_simple(_NEW);
return _NEW.hard_link;
}

public static void Do_init_fields_simple(St_date_time Result){
Result.f_dt=0d;
}

public static void Do_init_fields_not_simple(St_date_time Result){
}

public static AL4.Ref_obj New_nofields(){
St_date_time _NEW= new St_date_time();
_NEW.hard_link=new AL4.Ref_obj(_NEW,1);
_NEW.weak_link=new AL4.Ref_obj(_NEW,1);
_NEW.Write=_NEW;
return _NEW.hard_link;
}

public static AL4.Ref_obj New_owned(AL4.Ref_obj owner){
AL4.Ref_obj t_obj=New();
t_obj.Obj.Owned_by(owner);
return t_obj;
}

/// <summary>
/// Must run before NONE_obj_instance is called. As in the outer class, the NONE instance gets hard
/// count -1 and its writes are redirected to a separate dummy instance.
/// </summary>
public static void init_class_St_date_time()
{
    NoneObj_St_date_time=(St_date_time)New_nofields().Obj;
    NoneObj_St_date_time.hard_link.Count=-1;
    NoneObj_St_date_time.Is_NONE_object=true;
    DummyObj_St_date_time=(St_date_time)New_nofields().Obj;
    NoneObj_St_date_time.write=DummyObj_St_date_time;
}

    public override AL4.AL4_object NONE_base_obj()
    {
     return null;
    }

    public override AL4.Ref_obj NONE_obj_instance()
    {
     return NoneObj_St_date_time.hard_link;
    }
}
}
}
