-- Stand-in for the Oracle database server's data dictionary, for OraCool on PostgreSQL: the
-- dictionary views, DUAL and functions that the program's SQL reads, built over PostgreSQL's
-- catalog in schema sys (owner SYS, on every login's search_path). Names are upper-cased as
-- Oracle shows unquoted names; USER_ views answer for current_user. PostgreSQL has no synonyms,
-- compile errors, dependencies, materialized view logs or job queue: those views are empty.
CREATE SCHEMA sys;
SET search_path = sys, pg_catalog;

CREATE FUNCTION nvl(anycompatible, anycompatible) RETURNS anycompatible
  LANGUAGE sql IMMUTABLE AS 'SELECT coalesce($1, $2)';
CREATE FUNCTION decode(anycompatible, anycompatible, anycompatible, anycompatible) RETURNS anycompatible
  LANGUAGE sql IMMUTABLE AS 'SELECT CASE WHEN $1 IS NOT DISTINCT FROM $2 THEN $3 ELSE $4 END';
CREATE FUNCTION instr(text, text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT strpos($1, $2)';
CREATE FUNCTION to_char(anyelement) RETURNS text LANGUAGE sql STABLE AS 'SELECT $1::text';

CREATE VIEW dual AS SELECT 'X'::varchar(1) AS dummy;

-- schemas that hold users' objects (and sys), with their owner name
CREATE VIEW ns AS SELECT oid, upper(nspname) AS owner FROM pg_namespace
  WHERE nspname !~ '^(pg_|information_schema$)';

CREATE VIEW all_objects AS
  SELECT ns.owner, upper(c.relname) AS object_name,
    CASE c.relkind WHEN 'v' THEN 'VIEW' WHEN 'm' THEN 'MATERIALIZED VIEW' WHEN 'S' THEN 'SEQUENCE'
      WHEN 'i' THEN 'INDEX' ELSE 'TABLE' END AS object_type, 'VALID' AS status
  FROM pg_class c JOIN ns ON ns.oid = c.relnamespace WHERE c.relkind IN ('r', 'p', 'v', 'm', 'S', 'i')
  UNION ALL
  SELECT ns.owner, upper(p.proname), CASE p.prokind WHEN 'p' THEN 'PROCEDURE' ELSE 'FUNCTION' END, 'VALID'
  FROM pg_proc p JOIN ns ON ns.oid = p.pronamespace WHERE p.prokind IN ('f', 'p')
  UNION ALL
  SELECT ns.owner, upper(t.tgname), 'TRIGGER', 'VALID'
  FROM pg_trigger t JOIN pg_class c ON c.oid = t.tgrelid JOIN ns ON ns.oid = c.relnamespace
  WHERE NOT t.tgisinternal;
CREATE VIEW user_objects AS
  SELECT object_name, object_type, status FROM all_objects WHERE owner = upper(current_user);

CREATE VIEW user_tables AS
  SELECT object_name AS table_name FROM user_objects WHERE object_type = 'TABLE';
CREATE VIEW user_tablespaces AS
  SELECT upper(spcname) AS tablespace_name FROM pg_tablespace WHERE spcname <> 'pg_global';

CREATE VIEW all_tab_columns AS
  SELECT ns.owner, upper(c.relname) AS table_name, upper(a.attname) AS column_name,
    CASE WHEN t.typname IN ('numeric', 'int2', 'int4', 'int8') THEN 'NUMBER'
      WHEN t.typname = 'varchar' THEN 'VARCHAR2' WHEN t.typname = 'bpchar' THEN 'CHAR'
      WHEN t.typname = 'text' THEN 'CLOB' WHEN t.typname = 'bytea' THEN 'BLOB'
      WHEN t.typname = 'timestamp' THEN 'TIMESTAMP'
      ELSE upper(format_type(a.atttypid, NULL)) END AS data_type,
    CASE WHEN t.typname IN ('varchar', 'bpchar') AND a.atttypmod > 4 THEN a.atttypmod - 4 END AS data_length,
    CASE WHEN t.typname = 'numeric' AND a.atttypmod > 4 THEN (a.atttypmod - 4) >> 16 END AS data_precision,
    CASE WHEN t.typname = 'numeric' AND a.atttypmod > 4 THEN (a.atttypmod - 4) & 65535
      WHEN t.typname LIKE 'int_' THEN 0 END AS data_scale,
    CASE WHEN a.attnotnull THEN 'N' ELSE 'Y' END AS nullable,
    pg_get_expr(d.adbin, d.adrelid) AS data_default, a.attnum AS column_id
  FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid JOIN ns ON ns.oid = c.relnamespace
  JOIN pg_type t ON t.oid = a.atttypid
  LEFT JOIN pg_attrdef d ON d.adrelid = a.attrelid AND d.adnum = a.attnum
  WHERE c.relkind IN ('r', 'p', 'v', 'm', 'f') AND a.attnum > 0 AND NOT a.attisdropped;
CREATE VIEW all_tab_cols AS SELECT * FROM all_tab_columns;
CREATE VIEW user_tab_columns AS
  SELECT table_name, column_name, data_type, data_length, data_precision, data_scale, nullable,
    data_default, column_id
  FROM all_tab_columns WHERE owner = upper(current_user);

CREATE VIEW all_tab_comments AS
  SELECT ns.owner, upper(c.relname) AS table_name, obj_description(c.oid, 'pg_class') AS comments
  FROM pg_class c JOIN ns ON ns.oid = c.relnamespace WHERE c.relkind IN ('r', 'p', 'v', 'f');
CREATE VIEW all_mview_comments AS
  SELECT ns.owner, upper(c.relname) AS mview_name, obj_description(c.oid, 'pg_class') AS comments
  FROM pg_class c JOIN ns ON ns.oid = c.relnamespace WHERE c.relkind = 'm';
CREATE VIEW all_col_comments AS
  SELECT ns.owner, upper(c.relname) AS table_name, upper(a.attname) AS column_name,
    col_description(c.oid, a.attnum) AS comments
  FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid JOIN ns ON ns.oid = c.relnamespace
  WHERE c.relkind IN ('r', 'p', 'v', 'm', 'f') AND a.attnum > 0 AND NOT a.attisdropped;

CREATE VIEW all_views AS
  SELECT ns.owner, upper(c.relname) AS view_name,
    CASE WHEN pg_relation_is_updatable(c.oid, false) & 20 = 20 THEN 'N' ELSE 'Y' END AS read_only
  FROM pg_class c JOIN ns ON ns.oid = c.relnamespace WHERE c.relkind = 'v';

CREATE VIEW all_mviews AS
  SELECT upper(schemaname) AS owner, upper(matviewname) AS mview_name, definition AS query,
    'N' AS rewrite_enabled, 'DEMAND' AS refresh_mode, 'COMPLETE' AS refresh_method,
    CASE WHEN ispopulated THEN 'FRESH' ELSE 'UNUSABLE' END AS staleness
  FROM pg_matviews;
CREATE VIEW user_mviews AS
  SELECT mview_name, query, rewrite_enabled, refresh_mode, refresh_method, staleness
  FROM all_mviews WHERE owner = upper(current_user);
CREATE VIEW all_mview_logs AS
  SELECT NULL::text AS log_owner, NULL::text AS master, NULL::text AS log_table, NULL::text AS sequence,
    NULL::text AS include_new_values, NULL::text AS rowids, NULL::text AS primary_key WHERE false;
CREATE VIEW user_mview_logs AS SELECT * FROM all_mview_logs;
CREATE VIEW user_jobs AS
  SELECT NULL::text AS what, NULL::text AS interval, NULL::text AS next_sec WHERE false;

CREATE VIEW all_constraints AS
  SELECT ns.owner, upper(k.conname) AS constraint_name,
    CASE k.contype WHEN 'f' THEN 'R' ELSE upper(k.contype::text) END AS constraint_type,
    upper(c.relname) AS table_name, upper(r.conname) AS r_constraint_name, 'ENABLED' AS status,
    CASE WHEN k.contype IN ('p', 'u') THEN upper(i.relname) END AS index_name, 'USER NAME' AS generated
  FROM pg_constraint k JOIN pg_class c ON c.oid = k.conrelid JOIN ns ON ns.oid = c.relnamespace
  LEFT JOIN pg_class i ON i.oid = k.conindid
  LEFT JOIN pg_constraint r ON k.contype = 'f' AND r.conrelid = k.confrelid AND r.conindid = k.conindid
    AND r.contype IN ('p', 'u');
CREATE VIEW user_constraints AS
  SELECT constraint_name, constraint_type, table_name, r_constraint_name, status, index_name, generated
  FROM all_constraints WHERE owner = upper(current_user);
CREATE VIEW all_cons_columns AS
  SELECT ns.owner, upper(k.conname) AS constraint_name, upper(c.relname) AS table_name,
    upper(a.attname) AS column_name, p.n AS position
  FROM pg_constraint k JOIN pg_class c ON c.oid = k.conrelid JOIN ns ON ns.oid = c.relnamespace
  CROSS JOIN LATERAL unnest(k.conkey) WITH ORDINALITY p(attnum, n)
  JOIN pg_attribute a ON a.attrelid = k.conrelid AND a.attnum = p.attnum;
CREATE VIEW user_cons_columns AS
  SELECT constraint_name, table_name, column_name, position FROM all_cons_columns
  WHERE owner = upper(current_user);

CREATE VIEW all_indexes AS
  SELECT ns.owner, upper(i.relname) AS index_name, upper(c.relname) AS table_name,
    CASE am.amname WHEN 'btree' THEN 'NORMAL' ELSE upper(am.amname) END AS index_type,
    CASE WHEN x.indisunique THEN 'UNIQUE' ELSE 'NONUNIQUE' END AS uniqueness,
    upper(coalesce(s.spcname, 'pg_default')) AS tablespace_name, 'VISIBLE' AS visibility
  FROM pg_index x JOIN pg_class i ON i.oid = x.indexrelid JOIN pg_class c ON c.oid = x.indrelid
  JOIN ns ON ns.oid = c.relnamespace JOIN pg_am am ON am.oid = i.relam
  LEFT JOIN pg_tablespace s ON s.oid = i.reltablespace;
CREATE VIEW user_indexes AS
  SELECT index_name, table_name, index_type, uniqueness, tablespace_name, visibility
  FROM all_indexes WHERE owner = upper(current_user);
CREATE VIEW all_ind_columns AS
  SELECT ns.owner AS index_owner, upper(i.relname) AS index_name, ns.owner AS table_owner,
    upper(c.relname) AS table_name, upper(a.attname) AS column_name, k.n + 1 AS column_position,
    CASE WHEN x.indoption[k.n] & 1 = 1 THEN 'DESC' ELSE 'ASC' END AS descend
  FROM pg_index x JOIN pg_class i ON i.oid = x.indexrelid JOIN pg_class c ON c.oid = x.indrelid
  JOIN ns ON ns.oid = c.relnamespace CROSS JOIN LATERAL generate_series(0, x.indnkeyatts - 1) k(n)
  JOIN pg_attribute a ON a.attrelid = x.indrelid AND a.attnum = x.indkey[k.n];

CREATE VIEW all_triggers AS
  SELECT ns.owner, upper(t.tgname) AS trigger_name, ns.owner AS table_owner, upper(c.relname) AS table_name,
    CASE c.relkind WHEN 'v' THEN 'VIEW' ELSE 'TABLE' END AS base_object_type,
    CASE t.tgenabled WHEN 'D' THEN 'DISABLED' ELSE 'ENABLED' END AS status,
    concat_ws(' OR ', CASE WHEN t.tgtype & 4 > 0 THEN 'INSERT' END, CASE WHEN t.tgtype & 16 > 0 THEN 'UPDATE' END,
      CASE WHEN t.tgtype & 8 > 0 THEN 'DELETE' END, CASE WHEN t.tgtype & 32 > 0 THEN 'TRUNCATE' END)
      AS triggering_event,
    CASE WHEN t.tgtype & 64 > 0 THEN 'INSTEAD OF' WHEN t.tgtype & 2 > 0 THEN 'BEFORE' ELSE 'AFTER' END
      || CASE WHEN t.tgtype & 1 > 0 THEN ' EACH ROW' ELSE ' STATEMENT' END AS trigger_type,
    'PL/SQL' AS action_type
  FROM pg_trigger t JOIN pg_class c ON c.oid = t.tgrelid JOIN ns ON ns.oid = c.relnamespace
  WHERE NOT t.tgisinternal;
CREATE VIEW user_triggers AS
  SELECT trigger_name, table_name, base_object_type, status FROM all_triggers
  WHERE owner = upper(current_user);

-- source as Oracle keeps it: the CREATE statement without "CREATE [OR REPLACE] ", one row a line
CREATE VIEW all_source AS
  SELECT o.owner, o.name, o.type, s.line, s.text || E'\n' AS text
  FROM (SELECT ns.owner, upper(p.proname) AS name, CASE p.prokind WHEN 'p' THEN 'PROCEDURE' ELSE 'FUNCTION' END AS type,
          regexp_replace(pg_get_functiondef(p.oid), '^CREATE OR REPLACE ', '') AS src
        FROM pg_proc p JOIN ns ON ns.oid = p.pronamespace WHERE p.prokind IN ('f', 'p')
        UNION ALL
        SELECT ns.owner, upper(t.tgname), 'TRIGGER', regexp_replace(pg_get_triggerdef(t.oid), '^CREATE ', '')
        FROM pg_trigger t JOIN pg_class c ON c.oid = t.tgrelid JOIN ns ON ns.oid = c.relnamespace
        WHERE NOT t.tgisinternal) o
  CROSS JOIN LATERAL regexp_split_to_table(o.src, E'\n') WITH ORDINALITY s(text, line);
CREATE VIEW user_source AS
  SELECT name, type, line, text FROM all_source WHERE owner = upper(current_user);
CREATE VIEW all_errors AS
  SELECT NULL::text AS owner, NULL::text AS name, NULL::text AS type, NULL::int AS line,
    NULL::int AS position, NULL::text AS text, NULL::int AS message_number WHERE false;
CREATE VIEW user_errors AS
  SELECT name, type, line, position, text, message_number FROM all_errors;
-- PL/SQL units as the debugger looks them up (PostgreSQL keeps no debug information)
CREATE VIEW user_plsql_object_settings AS
  SELECT object_name AS name, object_type AS type, 'FALSE' AS plsql_debug FROM user_objects
  WHERE object_type IN ('PROCEDURE', 'FUNCTION', 'TRIGGER');
CREATE VIEW user_dependencies AS
  SELECT NULL::text AS name, NULL::text AS type, NULL::text AS referenced_owner,
    NULL::text AS referenced_name, NULL::text AS referenced_type WHERE false;

CREATE VIEW all_sequences AS
  SELECT upper(schemaname) AS sequence_owner, upper(sequencename) AS sequence_name, min_value,
    max_value, increment_by, CASE WHEN cycle THEN 'Y' ELSE 'N' END AS cycle_flag, cache_size,
    coalesce(last_value, start_value) AS last_number
  FROM pg_sequences;
CREATE VIEW user_sequences AS
  SELECT sequence_name, min_value, max_value, increment_by, cycle_flag, cache_size, last_number
  FROM all_sequences WHERE sequence_owner = upper(current_user);

CREATE VIEW all_synonyms AS
  SELECT NULL::text AS owner, NULL::text AS synonym_name, NULL::text AS table_owner,
    NULL::text AS table_name WHERE false;
CREATE VIEW user_synonyms AS SELECT synonym_name, table_owner, table_name FROM all_synonyms;

CREATE VIEW all_users AS SELECT DISTINCT upper(rolname) AS username FROM pg_roles WHERE rolcanlogin;
CREATE VIEW session_roles AS
  SELECT upper(rolname) AS role FROM pg_roles
  WHERE pg_has_role(current_user, oid, 'MEMBER') AND rolname <> current_user AND rolname !~ '^pg_';
-- system privileges: the role attributes
CREATE VIEW role_sys_privs AS
  SELECT DISTINCT upper(r.rolname) AS role, p AS privilege, 'NO' AS admin_option
  FROM pg_roles r CROSS JOIN LATERAL unnest(ARRAY[CASE WHEN r.rolcanlogin THEN 'CREATE SESSION' END,
    CASE WHEN r.rolcreatedb THEN 'CREATE DATABASE' END, CASE WHEN r.rolcreaterole THEN 'CREATE ROLE' END,
    CASE WHEN r.rolsuper THEN 'SUPERUSER' END]) p
  WHERE p IS NOT NULL;
CREATE VIEW user_sys_privs AS
  SELECT role AS username, privilege, admin_option FROM role_sys_privs WHERE role = upper(current_user);
-- object privileges granted on relations and routines (the owner's own left out)
CREATE VIEW all_tab_privs AS
  SELECT upper(g.rolname) AS grantor, coalesce(upper(e.rolname), 'PUBLIC') AS grantee,
    o.owner AS table_schema, o.name AS table_name, a.privilege_type AS privilege,
    CASE WHEN a.is_grantable THEN 'YES' ELSE 'NO' END AS grantable
  FROM (SELECT ns.owner, upper(c.relname) AS name, c.relacl AS acl, c.relowner AS own
        FROM pg_class c JOIN ns ON ns.oid = c.relnamespace
        UNION ALL
        SELECT ns.owner, upper(p.proname), p.proacl, p.proowner
        FROM pg_proc p JOIN ns ON ns.oid = p.pronamespace) o
  CROSS JOIN LATERAL aclexplode(o.acl) a
  JOIN pg_roles g ON g.oid = a.grantor LEFT JOIN pg_roles e ON e.oid = a.grantee
  WHERE a.grantee <> o.own;
CREATE VIEW user_tab_privs AS
  SELECT grantee, table_schema AS owner, table_name, grantor, privilege, grantable FROM all_tab_privs
  WHERE upper(current_user) IN (grantee, table_schema, grantor);

CREATE VIEW dictionary AS
  SELECT upper(relname) AS table_name, obj_description(oid, 'pg_class') AS comments FROM pg_class
  WHERE relnamespace = 'sys'::regnamespace AND relkind = 'v' AND relname <> 'ns';

GRANT USAGE ON SCHEMA sys TO PUBLIC;
GRANT SELECT ON ALL TABLES IN SCHEMA sys TO PUBLIC;
