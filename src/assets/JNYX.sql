-- The bundled database, assets/JNYX.db, is made from this file: sqlite3 assets/JNYX.db < assets/JNYX.sql
-- One row a stage (its scene is named by name); type is open, buy or lock; highGrade is F to S.
CREATE TABLE scenes (id INTEGER PRIMARY KEY, name TEXT, type TEXT, ownScore INTEGER DEFAULT 0, highScore INTEGER DEFAULT 0, highGrade TEXT DEFAULT '');
INSERT INTO scenes (id, name, type) VALUES
 (1, 'Mzbxs', 'open'), (2, 'Scene1', 'buy'), (3, 'Xddg', 'lock'), (4, 'Bwbl', 'lock'),
 (5, 'Scene5', 'lock'), (6, 'Scene6', 'lock'), (7, 'Hxdr', 'lock'), (8, 'Scene3', 'lock'),
 (9, 'Scene4', 'lock'), (10, 'Gzhdj', 'lock'), (11, 'Scene2', 'lock'), (12, 'Lzxxdn', 'lock');
-- The player's gold coins.
CREATE TABLE billing (coins INTEGER);
INSERT INTO billing (coins) VALUES (0);
