// Stand-in for SQL Server: what a new catalog gets before its schema (dbo, SQL Server's text comparison, T-SQL functions).
namespace SqlServerStandin
{
    /// <summary>
    /// Unlike SQL Server, text here ignores case whatever the collation. datalength counts two
    /// bytes per character even for varchar data, where SQL Server counts one. charindex takes no
    /// start position. object_id finds only relations such as tables, views and sequences and never
    /// reads its type argument, while SQL Server also finds procedures, functions and constraints.
    /// scope_identity gives the last value of any sequence used in this session, including one
    /// taken in a trigger, where SQL Server's SCOPE_IDENTITY sees only identity values from the
    /// current scope.
    /// </summary>
    internal static class EnginePrelude
    {
        // Text columns are citext (case-insensitive). The dbo operators, found first on the search path,
        // make = and <> on text also ignore trailing spaces, + join text, and let bit meet 0/1.
        public const string Sql = @"
CREATE EXTENSION IF NOT EXISTS citext WITH SCHEMA public;
CREATE SCHEMA IF NOT EXISTS dbo;
CREATE FUNCTION dbo.ci_eq(citext, citext) RETURNS boolean LANGUAGE sql IMMUTABLE AS
  'SELECT pg_catalog.lower(pg_catalog.rtrim($1::text)) OPERATOR(pg_catalog.=) pg_catalog.lower(pg_catalog.rtrim($2::text))';
CREATE FUNCTION dbo.ci_ne(citext, citext) RETURNS boolean LANGUAGE sql IMMUTABLE AS
  'SELECT pg_catalog.lower(pg_catalog.rtrim($1::text)) OPERATOR(pg_catalog.<>) pg_catalog.lower(pg_catalog.rtrim($2::text))';
CREATE FUNCTION dbo.ti_eq(text, text) RETURNS boolean LANGUAGE sql IMMUTABLE AS
  'SELECT pg_catalog.lower(pg_catalog.rtrim($1)) OPERATOR(pg_catalog.=) pg_catalog.lower(pg_catalog.rtrim($2))';
CREATE FUNCTION dbo.ti_ne(text, text) RETURNS boolean LANGUAGE sql IMMUTABLE AS
  'SELECT pg_catalog.lower(pg_catalog.rtrim($1)) OPERATOR(pg_catalog.<>) pg_catalog.lower(pg_catalog.rtrim($2))';
CREATE OPERATOR dbo.= (LEFTARG = citext, RIGHTARG = citext, FUNCTION = dbo.ci_eq, COMMUTATOR = OPERATOR(dbo.=), NEGATOR = OPERATOR(dbo.<>), RESTRICT = eqsel, JOIN = eqjoinsel);
CREATE OPERATOR dbo.<> (LEFTARG = citext, RIGHTARG = citext, FUNCTION = dbo.ci_ne, COMMUTATOR = OPERATOR(dbo.<>), NEGATOR = OPERATOR(dbo.=), RESTRICT = neqsel, JOIN = neqjoinsel);
CREATE OPERATOR dbo.= (LEFTARG = text, RIGHTARG = text, FUNCTION = dbo.ti_eq, COMMUTATOR = OPERATOR(dbo.=), NEGATOR = OPERATOR(dbo.<>), RESTRICT = eqsel, JOIN = eqjoinsel);
CREATE OPERATOR dbo.<> (LEFTARG = text, RIGHTARG = text, FUNCTION = dbo.ti_ne, COMMUTATOR = OPERATOR(dbo.<>), NEGATOR = OPERATOR(dbo.=), RESTRICT = neqsel, JOIN = neqjoinsel);
CREATE FUNCTION dbo.ci_cat(citext, citext) RETURNS citext LANGUAGE sql IMMUTABLE AS 'SELECT ($1::text OPERATOR(pg_catalog.||) $2::text)::citext';
CREATE FUNCTION dbo.ti_cat(text, text) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT $1 OPERATOR(pg_catalog.||) $2';
CREATE OPERATOR dbo.+ (LEFTARG = citext, RIGHTARG = citext, FUNCTION = dbo.ci_cat);
CREATE OPERATOR dbo.+ (LEFTARG = text, RIGHTARG = text, FUNCTION = dbo.ti_cat);
CREATE FUNCTION dbo.bi_eq(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 OPERATOR(pg_catalog.=) ($2 OPERATOR(pg_catalog.<>) 0)';
CREATE FUNCTION dbo.bi_ne(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 OPERATOR(pg_catalog.<>) ($2 OPERATOR(pg_catalog.<>) 0)';
CREATE FUNCTION dbo.ib_eq(integer, boolean) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $2 OPERATOR(pg_catalog.=) ($1 OPERATOR(pg_catalog.<>) 0)';
CREATE FUNCTION dbo.ib_ne(integer, boolean) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $2 OPERATOR(pg_catalog.<>) ($1 OPERATOR(pg_catalog.<>) 0)';
CREATE OPERATOR dbo.= (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = dbo.bi_eq);
CREATE OPERATOR dbo.<> (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = dbo.bi_ne);
CREATE OPERATOR dbo.= (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = dbo.ib_eq);
CREATE OPERATOR dbo.<> (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = dbo.ib_ne);
CREATE FUNCTION dbo.ltrim(citext) RETURNS citext LANGUAGE sql IMMUTABLE AS 'SELECT pg_catalog.ltrim($1::text)::citext';
CREATE FUNCTION dbo.rtrim(citext) RETURNS citext LANGUAGE sql IMMUTABLE AS 'SELECT pg_catalog.rtrim($1::text)::citext';
CREATE FUNCTION dbo.getdate() RETURNS timestamp(3) LANGUAGE sql STABLE AS 'SELECT pg_catalog.statement_timestamp()::timestamp(3)';
CREATE FUNCTION dbo.getutcdate() RETURNS timestamp(3) LANGUAGE sql STABLE AS 'SELECT (pg_catalog.statement_timestamp() AT TIME ZONE ''UTC'')::timestamp(3)';
CREATE FUNCTION dbo.datalength(text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT 2 * pg_catalog.length($1)';
CREATE FUNCTION dbo.datalength(bytea) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT pg_catalog.octet_length($1)';
CREATE FUNCTION dbo.len(text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT pg_catalog.length(pg_catalog.rtrim($1))';
CREATE FUNCTION dbo.charindex(text, text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT pg_catalog.strpos(pg_catalog.lower($2), pg_catalog.lower($1))';
CREATE FUNCTION dbo.object_id(text, text DEFAULT NULL) RETURNS integer LANGUAGE sql STABLE AS
  'SELECT pg_catalog.to_regclass(pg_catalog.lower(pg_catalog.replace(pg_catalog.replace($1, ''['', ''''), '']'', '''')))::oid::integer';
CREATE FUNCTION dbo.scope_identity() RETURNS numeric LANGUAGE plpgsql VOLATILE AS
  'BEGIN RETURN pg_catalog.lastval(); EXCEPTION WHEN others THEN RETURN NULL; END';
CREATE FUNCTION dbo.year(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT pg_catalog.date_part(''year'', $1)::integer';
CREATE FUNCTION dbo.month(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT pg_catalog.date_part(''month'', $1)::integer';
CREATE FUNCTION dbo.day(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT pg_catalog.date_part(''day'', $1)::integer';
CREATE TABLE public.standin_schema (file text PRIMARY KEY, hash text NOT NULL);
";
    }
}
