-- The schema of a root folder's database. RootLogicLayer.DbVersion is the version it expects.
CREATE TABLE settings (
    name text PRIMARY KEY,
    value text NOT NULL
);

INSERT INTO settings (name, value) VALUES ('version', '1');

CREATE TABLE workstations (
    name text NOT NULL,
    licence text NOT NULL,
    PRIMARY KEY (name, licence)
);
