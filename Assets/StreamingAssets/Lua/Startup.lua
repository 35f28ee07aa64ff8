-- Run once by LuaStartup when the script engine starts.
print("Startup.lua: Lua VM started (" .. _VERSION .. ")")

-- The tools LuaDatabase calls (print, walk, serialize datasets).
require("DatabaseTool")
