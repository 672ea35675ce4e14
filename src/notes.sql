-- The notes database (belreren): the notes pinned to recordings and their categories.
CREATE TABLE tbl_notes_category (
    category_id INTEGER PRIMARY KEY,
    description TEXT NOT NULL
);
CREATE TABLE tblvrnotes (
    note_id INTEGER PRIMARY KEY AUTOINCREMENT,
    call_id TEXT,
    note TEXT,
    category_id INTEGER REFERENCES tbl_notes_category (category_id),
    note_date DATETIME,
    user_id TEXT,
    filename TEXT,
    note_position INTEGER,
    note_num INTEGER,
    note_caption TEXT
);
INSERT INTO tbl_notes_category (category_id, description) VALUES (1, 'General');
INSERT INTO tbl_notes_category (category_id, description) VALUES (2, 'Complaint');
INSERT INTO tbl_notes_category (category_id, description) VALUES (3, 'Follow-up');
