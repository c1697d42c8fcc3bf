-- Test data for the XAMLReports tests: two users, two sales reports and a dashboard over a sales table.
DROP TABLE IF EXISTS sales;
TRUNCATE users, reports RESTART IDENTITY CASCADE;
CREATE TABLE sales (region text, year integer, amount integer);
INSERT INTO sales VALUES ('North', 2025, 100), ('North', 2026, 150), ('North', 2026, 50), ('South', 2026, 70), ('West', 2025, 30);
INSERT INTO users (name, email, username, password) VALUES ('Ann Smith', 'ann@example.test', 'ann', 'pw1'), ('Ben Jones', 'ben@example.test', 'ben', 'pw2');
INSERT INTO reports (category, reportname, header, isdashboard) VALUES
    ('Sales', 'By region', 'Sales by region', false),
    ('Admin', 'Overview', 'Sales overview', true),
    ('Sales', 'Totals', 'Sales totals', false);
INSERT INTO selections (reportid, sequence, selectiontype, label, isrequired, parametername, defaultvalue, selectionsql, valuemember, displaymember) VALUES
    (1, 1, 'LIST', 'Region', true, 'region', '', 'SELECT DISTINCT region FROM sales ORDER BY region', 'region', 'region'),
    (1, 1, 'TEXT', 'Customer', false, 'customer', 'all', '', '', ''),
    (1, 2, 'LIST', 'Year', true, 'year', '', 'SELECT DISTINCT year, ''Year '' || year AS caption FROM sales WHERE region = @region ORDER BY year', 'year', 'caption'),
    (1, 2, 'DATE', 'From', false, 'from', '2026-01-01', '', '', '');
INSERT INTO sections (reportid, sequence, sectiontype, sectionsql, header) VALUES
    (1, 1, 'TABLE', 'SELECT region, year, amount AS sale_amount FROM sales WHERE region = @region AND year = CAST(@year AS integer) ORDER BY amount', 'Sales'),
    (1, 2, 'MULTITABLE', 'SELECT DISTINCT region AS sales_region FROM sales WHERE region = @region; SELECT COUNT(*) AS sale_count FROM sales WHERE region = @region', 'Counts'),
    (1, 3, 'XMLTABLE', 'SELECT ''<Rows><Row><Item>Pen</Item><Qty>3</Qty></Row><Row><Item>Ink</Item><Qty>5</Qty></Row></Rows>''', 'Items'),
    (1, 4, 'PIECHART', 'SELECT region, SUM(amount) AS total, COUNT(*) AS orders FROM sales WHERE region = @region GROUP BY region', 'Share'),
    (1, 5, 'MULTIPIECHART', 'SELECT region, SUM(amount) AS total, COUNT(*) AS orders FROM sales GROUP BY region ORDER BY region', 'Regions'),
    (2, 1, 'TABLE', 'SELECT region, SUM(amount) AS total FROM sales GROUP BY region ORDER BY region', 'Overview');
