-- PostgreSQL schema of the XAMLReports service (README: create the role and database, then
-- psql -h 127.0.0.1 -U sysalio sysalio -f 004_SysaLioWeb/schema.sql).
CREATE TABLE users (
    id serial PRIMARY KEY,
    name text NOT NULL,
    email text NOT NULL,
    username text NOT NULL UNIQUE,
    password text NOT NULL
);

-- isdashboard marks the report that GetDashboardReport renders.
CREATE TABLE reports (
    id serial PRIMARY KEY,
    category text NOT NULL,
    reportname text NOT NULL,
    header text NOT NULL DEFAULT '',
    isdashboard boolean NOT NULL DEFAULT false
);

-- selectiontype: TEXT, LIST or DATE; a LIST runs selectionsql with the earlier selections bound
-- as @parametername parameters and shows displaymember, sending valuemember.
CREATE TABLE selections (
    id serial PRIMARY KEY,
    reportid integer NOT NULL REFERENCES reports(id) ON DELETE CASCADE,
    sequence integer NOT NULL,
    selectiontype text NOT NULL,
    label text NOT NULL,
    isrequired boolean NOT NULL DEFAULT false,
    parametername text NOT NULL,
    defaultvalue text NOT NULL DEFAULT '',
    selectionsql text NOT NULL DEFAULT '',
    valuemember text NOT NULL DEFAULT '',
    displaymember text NOT NULL DEFAULT ''
);

-- sectiontype: TABLE, MULTITABLE, XMLTABLE, PIECHART or MULTIPIECHART, in sequence order.
CREATE TABLE sections (
    id serial PRIMARY KEY,
    reportid integer NOT NULL REFERENCES reports(id) ON DELETE CASCADE,
    sequence integer NOT NULL,
    sectiontype text NOT NULL,
    sectionsql text NOT NULL,
    header text NOT NULL DEFAULT ''
);
