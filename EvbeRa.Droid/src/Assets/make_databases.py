#!/usr/bin/env python3
"""Remakes the SQLite databases of the Android head's assets from the SQL beside them.

Each NAME.sql in this folder makes the database NAME: EvbeRa.db3 (the app database, Globals.DbName)
and EvbeRa.<language id> (one text database per language, as ILanguage_Andoird copies it).

    python3 EvbeRa.Droid/src/Assets/make_databases.py
"""
import glob
import os
import sqlite3

HERE = os.path.dirname(os.path.abspath(__file__))


def make(sql_path):
    db_path = sql_path[:-len(".sql")]
    new_path = db_path + ".new"
    if os.path.exists(new_path):
        os.remove(new_path)
    with open(sql_path, encoding="utf-8") as f:
        script = f.read()
    con = sqlite3.connect(new_path)
    try:
        con.executescript(script)
        con.commit()
        con.execute("VACUUM")
    finally:
        con.close()
    os.replace(new_path, db_path)
    return db_path


def main():
    for sql_path in sorted(glob.glob(os.path.join(HERE, "*.sql"))):
        print("made", os.path.relpath(make(sql_path)))


if __name__ == "__main__":
    main()
