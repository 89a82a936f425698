// SQL Server stand-in (a TDS server that hands the SQL to PostgreSQL), used because SQL Server
// can't be had here. This file: one PostgreSQL database per T-SQL catalog, made on first use, with
// the small functions/operators that stand in for T-SQL built-ins installed in it.
using Npgsql;

namespace SqlServerStandIn;

public static class PgSetup
{
    static readonly object Gate = new();
    static readonly HashSet<string> Ready = new();

    /// <summary>Creates the database if missing and (once per process, or when it was made anew)
    /// installs the helpers. True when the helpers were (re)installed.</summary>
    public static bool EnsureDatabase(string baseConn, string db)
    {
        lock (Gate)
        {
            var admin = new NpgsqlConnectionStringBuilder(baseConn) { Database = "postgres", Pooling = false };
            using (var c = new NpgsqlConnection(admin.ConnectionString))
            {
                c.Open();
                using var q = new NpgsqlCommand("SELECT 1 FROM pg_database WHERE datname = $1", c);
                q.Parameters.Add(new NpgsqlParameter { Value = db });
                if (q.ExecuteScalar() == null)
                {
                    try { using var cr = new NpgsqlCommand("CREATE DATABASE " + Translator.Id(db), c); cr.ExecuteNonQuery(); }
                    catch (PostgresException e) when (e.SqlState == "42P04") { } // made meanwhile by another client
                    Ready.Remove(db);
                }
            }
            if (Ready.Contains(db)) return false;
            // A separate connection string (no pooling, own application name), so that the working
            // connections load PostgreSQL's type list (citext) only after the extension exists.
            var setup = new NpgsqlConnectionStringBuilder(baseConn) { Database = db, Pooling = false, ApplicationName = "tds-standin-setup" };
            using (var c = new NpgsqlConnection(setup.ConnectionString))
            {
                c.Open();
                using var cmd = new NpgsqlCommand(Sql, c);
                try { cmd.ExecuteNonQuery(); }
                catch (PostgresException) { Thread.Sleep(200); cmd.ExecuteNonQuery(); } // a concurrent install of the same objects
            }
            Ready.Add(db);
            return true;
        }
    }

    /// <summary>
    /// OBJECT_ID here ignores its second argument. After dropping brackets, double quotes and every
    /// "dbo.", it resolves any relation to_regclass finds, so a view, index or sequence also gives
    /// a non-null value; SQL Server's OBJECT_ID with 'U' gives NULL for anything but a user table.
    /// Also, tsum(real) keeps real, whereas SQL Server's SUM of a real column returns float.
    /// </summary>
    const string Sql = """
CREATE EXTENSION IF NOT EXISTS citext;

CREATE OR REPLACE FUNCTION getdate() RETURNS timestamp LANGUAGE sql VOLATILE AS $$ SELECT clock_timestamp()::timestamp(3) $$;
CREATE OR REPLACE FUNCTION getutcdate() RETURNS timestamp LANGUAGE sql VOLATILE AS $$ SELECT (clock_timestamp() AT TIME ZONE 'UTC')::timestamp(3) $$;
CREATE OR REPLACE FUNCTION sysdatetime() RETURNS timestamp LANGUAGE sql VOLATILE AS $$ SELECT clock_timestamp()::timestamp $$;
CREATE OR REPLACE FUNCTION newid() RETURNS uuid LANGUAGE sql VOLATILE AS $$ SELECT gen_random_uuid() $$;

CREATE OR REPLACE FUNCTION len(text) RETURNS integer LANGUAGE sql IMMUTABLE STRICT AS $$ SELECT length(rtrim($1)) $$;
-- DATALENGTH: strings count as nvarchar (2 bytes a character)
CREATE OR REPLACE FUNCTION datalength(text) RETURNS integer LANGUAGE sql IMMUTABLE STRICT AS $$ SELECT 2 * length($1) $$;
CREATE OR REPLACE FUNCTION datalength(bytea) RETURNS integer LANGUAGE sql IMMUTABLE STRICT AS $$ SELECT octet_length($1) $$;
CREATE OR REPLACE FUNCTION charindex(text, text) RETURNS integer LANGUAGE sql IMMUTABLE STRICT AS $$ SELECT strpos(lower($2), lower($1)) $$;
CREATE OR REPLACE FUNCTION charindex(text, text, integer) RETURNS integer LANGUAGE sql IMMUTABLE STRICT AS $$
  SELECT CASE WHEN $3 <= 1 THEN strpos(lower($2), lower($1))
              WHEN strpos(lower(substr($2, $3)), lower($1)) = 0 THEN 0
              ELSE strpos(lower(substr($2, $3)), lower($1)) + $3 - 1 END $$;
CREATE OR REPLACE FUNCTION square(double precision) RETURNS double precision LANGUAGE sql IMMUTABLE STRICT AS $$ SELECT $1 * $1 $$;

-- CONVERT(Bit/Int/BigInt, x): SQL Server semantics (bit: non-zero -> 1; int: truncation)
CREATE OR REPLACE FUNCTION to_bit(numeric) RETURNS smallint LANGUAGE sql IMMUTABLE STRICT AS $$ SELECT CASE WHEN $1 <> 0 THEN 1::smallint ELSE 0::smallint END $$;
CREATE OR REPLACE FUNCTION to_bit(double precision) RETURNS smallint LANGUAGE sql IMMUTABLE STRICT AS $$ SELECT CASE WHEN $1 <> 0 THEN 1::smallint ELSE 0::smallint END $$;
CREATE OR REPLACE FUNCTION to_bit(boolean) RETURNS smallint LANGUAGE sql IMMUTABLE STRICT AS $$ SELECT CASE WHEN $1 THEN 1::smallint ELSE 0::smallint END $$;
CREATE OR REPLACE FUNCTION to_bit(text) RETURNS smallint LANGUAGE sql IMMUTABLE STRICT AS $$
  SELECT CASE lower(trim($1)) WHEN 'true' THEN 1::smallint WHEN 'false' THEN 0::smallint ELSE to_bit($1::numeric) END $$;
CREATE OR REPLACE FUNCTION to_int(integer) RETURNS integer LANGUAGE sql IMMUTABLE STRICT AS $$ SELECT $1 $$;
CREATE OR REPLACE FUNCTION to_int(bigint) RETURNS integer LANGUAGE sql IMMUTABLE STRICT AS $$ SELECT $1::integer $$;
CREATE OR REPLACE FUNCTION to_int(numeric) RETURNS integer LANGUAGE sql IMMUTABLE STRICT AS $$ SELECT trunc($1)::integer $$;
CREATE OR REPLACE FUNCTION to_int(double precision) RETURNS integer LANGUAGE sql IMMUTABLE STRICT AS $$ SELECT trunc($1)::integer $$;
CREATE OR REPLACE FUNCTION to_int(text) RETURNS integer LANGUAGE sql IMMUTABLE STRICT AS $$ SELECT trunc($1::numeric)::integer $$;
CREATE OR REPLACE FUNCTION to_bigint(integer) RETURNS bigint LANGUAGE sql IMMUTABLE STRICT AS $$ SELECT $1::bigint $$;
CREATE OR REPLACE FUNCTION to_bigint(bigint) RETURNS bigint LANGUAGE sql IMMUTABLE STRICT AS $$ SELECT $1 $$;
CREATE OR REPLACE FUNCTION to_bigint(numeric) RETURNS bigint LANGUAGE sql IMMUTABLE STRICT AS $$ SELECT trunc($1)::bigint $$;
CREATE OR REPLACE FUNCTION to_bigint(double precision) RETURNS bigint LANGUAGE sql IMMUTABLE STRICT AS $$ SELECT trunc($1)::bigint $$;
CREATE OR REPLACE FUNCTION to_bigint(text) RETURNS bigint LANGUAGE sql IMMUTABLE STRICT AS $$ SELECT trunc($1::numeric)::bigint $$;

-- ROUND(float, n) and ROUND(x, n, truncate)
CREATE OR REPLACE FUNCTION round(double precision, integer) RETURNS double precision LANGUAGE sql IMMUTABLE STRICT AS $$ SELECT round($1::numeric, $2)::double precision $$;
CREATE OR REPLACE FUNCTION round(numeric, integer, integer) RETURNS numeric LANGUAGE sql IMMUTABLE STRICT AS $$ SELECT CASE WHEN $3 = 0 THEN round($1, $2) ELSE trunc($1, $2) END $$;
CREATE OR REPLACE FUNCTION round(double precision, integer, integer) RETURNS double precision LANGUAGE sql IMMUTABLE STRICT AS $$ SELECT round($1::numeric, $2, $3)::double precision $$;

-- DATEPART / DATEADD / DATEDIFF (datepart names normalised by the translator)
CREATE OR REPLACE FUNCTION datepart(text, timestamp) RETURNS integer LANGUAGE sql IMMUTABLE STRICT AS $$
  SELECT (CASE $1
    WHEN 'year' THEN extract(year FROM $2) WHEN 'quarter' THEN extract(quarter FROM $2)
    WHEN 'month' THEN extract(month FROM $2) WHEN 'dayofyear' THEN extract(doy FROM $2)
    WHEN 'day' THEN extract(day FROM $2)
    WHEN 'week' THEN (extract(doy FROM $2) + extract(dow FROM date_trunc('year', $2)) - 1)::integer / 7 + 1
    WHEN 'weekday' THEN extract(dow FROM $2) + 1
    WHEN 'hour' THEN extract(hour FROM $2) WHEN 'minute' THEN extract(minute FROM $2)
    WHEN 'second' THEN floor(extract(second FROM $2))
    WHEN 'millisecond' THEN floor(extract(milliseconds FROM $2))::integer % 1000
    WHEN 'microsecond' THEN floor(extract(microseconds FROM $2))::integer % 1000000
    WHEN 'nanosecond' THEN (floor(extract(microseconds FROM $2))::integer % 1000000) * 1000
  END)::integer $$;
CREATE OR REPLACE FUNCTION dateadd(text, numeric, timestamp) RETURNS timestamp LANGUAGE sql IMMUTABLE STRICT AS $$
  SELECT $3 + CASE $1
    WHEN 'year' THEN make_interval(years => trunc($2)::integer)
    WHEN 'quarter' THEN make_interval(months => 3 * trunc($2)::integer)
    WHEN 'month' THEN make_interval(months => trunc($2)::integer)
    WHEN 'week' THEN make_interval(days => 7 * trunc($2)::integer)
    WHEN 'hour' THEN make_interval(hours => trunc($2)::integer)
    WHEN 'minute' THEN make_interval(mins => trunc($2)::integer)
    WHEN 'second' THEN make_interval(secs => trunc($2))
    WHEN 'millisecond' THEN make_interval(secs => trunc($2) / 1000)
    WHEN 'microsecond' THEN make_interval(secs => trunc($2) / 1000000)
    ELSE make_interval(days => trunc($2)::integer) END $$;
CREATE OR REPLACE FUNCTION dateadd(text, double precision, timestamp) RETURNS timestamp LANGUAGE sql IMMUTABLE STRICT AS $$ SELECT dateadd($1, $2::numeric, $3) $$;
CREATE OR REPLACE FUNCTION dateadd(text, numeric, date) RETURNS date LANGUAGE sql IMMUTABLE STRICT AS $$ SELECT dateadd($1, $2, $3::timestamp)::date $$;
CREATE OR REPLACE FUNCTION dateadd(text, double precision, date) RETURNS date LANGUAGE sql IMMUTABLE STRICT AS $$ SELECT dateadd($1, $2::numeric, $3::timestamp)::date $$;
CREATE OR REPLACE FUNCTION datediff(text, timestamp, timestamp) RETURNS integer LANGUAGE sql IMMUTABLE STRICT AS $$
  SELECT (CASE $1
    WHEN 'year' THEN extract(year FROM $3) - extract(year FROM $2)
    WHEN 'quarter' THEN (extract(year FROM $3) * 4 + extract(quarter FROM $3)) - (extract(year FROM $2) * 4 + extract(quarter FROM $2))
    WHEN 'month' THEN (extract(year FROM $3) * 12 + extract(month FROM $3)) - (extract(year FROM $2) * 12 + extract(month FROM $2))
    WHEN 'week' THEN (($3::date - extract(dow FROM $3)::integer) - ($2::date - extract(dow FROM $2)::integer)) / 7
    WHEN 'hour' THEN (extract(epoch FROM date_trunc('hour', $3)) - extract(epoch FROM date_trunc('hour', $2))) / 3600
    WHEN 'minute' THEN (extract(epoch FROM date_trunc('minute', $3)) - extract(epoch FROM date_trunc('minute', $2))) / 60
    WHEN 'second' THEN extract(epoch FROM date_trunc('second', $3)) - extract(epoch FROM date_trunc('second', $2))
    WHEN 'millisecond' THEN (extract(epoch FROM date_trunc('milliseconds', $3)) - extract(epoch FROM date_trunc('milliseconds', $2))) * 1000
    WHEN 'microsecond' THEN (extract(epoch FROM $3) - extract(epoch FROM $2)) * 1000000
    ELSE $3::date - $2::date END)::integer $$;

-- OBJECT_ID('dbo.X'[, 'U']): non-null when the table exists
CREATE OR REPLACE FUNCTION object_id(text, text DEFAULT NULL) RETURNS integer LANGUAGE sql STABLE AS $$
  SELECT to_regclass(lower(replace(replace(replace(replace($1, '[', ''), ']', ''), 'dbo.', ''), '"', '')))::oid::integer $$;

-- SUM keeps the argument's type like SQL Server (int stays int; PostgreSQL's sum gives bigint)
CREATE OR REPLACE AGGREGATE tsum(integer) (SFUNC = int4pl, STYPE = integer);
CREATE OR REPLACE AGGREGATE tsum(bigint) (SFUNC = int8pl, STYPE = bigint);
CREATE OR REPLACE AGGREGATE tsum(numeric) (SFUNC = numeric_add, STYPE = numeric);
CREATE OR REPLACE AGGREGATE tsum(double precision) (SFUNC = float8pl, STYPE = double precision);
CREATE OR REPLACE AGGREGATE tsum(real) (SFUNC = float4pl, STYPE = real);
-- AVG likewise (int: truncated int; decimal: scale at least 6; float: float)
CREATE OR REPLACE FUNCTION tavg_int_final(bigint[]) RETURNS integer LANGUAGE sql IMMUTABLE STRICT AS $$ SELECT CASE WHEN $1[1] = 0 THEN NULL ELSE trunc($1[2]::numeric / $1[1])::integer END $$;
CREATE OR REPLACE FUNCTION tavg_acc(numeric[], numeric) RETURNS numeric[] LANGUAGE sql IMMUTABLE STRICT AS $$ SELECT ARRAY[$1[1] + 1, $1[2] + $2] $$;
CREATE OR REPLACE FUNCTION tavg_acc(numeric[], bigint) RETURNS numeric[] LANGUAGE sql IMMUTABLE STRICT AS $$ SELECT ARRAY[$1[1] + 1, $1[2] + $2] $$;
CREATE OR REPLACE FUNCTION tavg_num_final(numeric[]) RETURNS numeric LANGUAGE sql IMMUTABLE STRICT AS $$ SELECT CASE WHEN $1[1] = 0 THEN NULL ELSE round($1[2] / $1[1], greatest(scale($1[2]), 6)) END $$;
CREATE OR REPLACE FUNCTION tavg_big_final(numeric[]) RETURNS bigint LANGUAGE sql IMMUTABLE STRICT AS $$ SELECT CASE WHEN $1[1] = 0 THEN NULL ELSE trunc($1[2] / $1[1])::bigint END $$;
CREATE OR REPLACE AGGREGATE tavg(integer) (SFUNC = int4_avg_accum, STYPE = bigint[], INITCOND = '{0,0}', FINALFUNC = tavg_int_final);
CREATE OR REPLACE AGGREGATE tavg(smallint) (SFUNC = int2_avg_accum, STYPE = bigint[], INITCOND = '{0,0}', FINALFUNC = tavg_int_final);
CREATE OR REPLACE AGGREGATE tavg(bigint) (SFUNC = tavg_acc, STYPE = numeric[], INITCOND = '{0,0}', FINALFUNC = tavg_big_final);
CREATE OR REPLACE AGGREGATE tavg(numeric) (SFUNC = tavg_acc, STYPE = numeric[], INITCOND = '{0,0}', FINALFUNC = tavg_num_final);
CREATE OR REPLACE AGGREGATE tavg(double precision) (SFUNC = float8_accum, STYPE = double precision[], INITCOND = '{0,0,0}', FINALFUNC = float8_avg);
CREATE OR REPLACE AGGREGATE tavg(real) (SFUNC = float4_accum, STYPE = double precision[], INITCOND = '{0,0,0}', FINALFUNC = float8_avg);

-- string + string; text = citext compares ignoring case (SQL Server's default collation)
CREATE OR REPLACE FUNCTION tds_eq(text, citext) RETURNS boolean LANGUAGE sql IMMUTABLE STRICT AS $$ SELECT $1::citext = $2 $$;
CREATE OR REPLACE FUNCTION tds_eq(citext, text) RETURNS boolean LANGUAGE sql IMMUTABLE STRICT AS $$ SELECT $1 = $2::citext $$;
CREATE OR REPLACE FUNCTION tds_ne(text, citext) RETURNS boolean LANGUAGE sql IMMUTABLE STRICT AS $$ SELECT $1::citext <> $2 $$;
CREATE OR REPLACE FUNCTION tds_ne(citext, text) RETURNS boolean LANGUAGE sql IMMUTABLE STRICT AS $$ SELECT $1 <> $2::citext $$;
DO $$ BEGIN
  IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = '+' AND oprleft = 'text'::regtype AND oprright = 'text'::regtype) THEN
    CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);
  END IF;
  IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = '=' AND oprleft = 'text'::regtype AND oprright = 'citext'::regtype) THEN
    CREATE OPERATOR = (LEFTARG = text, RIGHTARG = citext, FUNCTION = tds_eq);
    CREATE OPERATOR = (LEFTARG = citext, RIGHTARG = text, FUNCTION = tds_eq);
    CREATE OPERATOR <> (LEFTARG = text, RIGHTARG = citext, FUNCTION = tds_ne);
    CREATE OPERATOR <> (LEFTARG = citext, RIGHTARG = text, FUNCTION = tds_ne);
  END IF;
END $$;
""";
}
