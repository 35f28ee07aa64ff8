-- The database tools that UniLuax.LuaDatabase calls: print and walk a dataset, and write a table as
-- Lua source text that DeserializeTable reads back. Loaded by Startup.lua.
DatabaseTool = {}

-- The key LuaDatabase stamps on a loaded dataset (LuaDatabase.DATASET_KEY_NAME); not a row.
local DATASET_KEY = "__name"

-- How SerializeTable writes numbers, set by SetNumberSerializedFormat; until then each number is
-- written so that it reads back the same.
local numberFormat = nil

-- Names that cannot stand as a bare key.
local keywords = {}
for word in ([[and break do else elseif end false for function goto if in local nil not or repeat
    return then true until while]]):gmatch("%a+") do
    keywords[word] = true
end

-- The keys of a table in a fixed order: numbers ascending, then strings, then the rest.
local function SortedKeys(t)
    local keys = {}
    for k in pairs(t) do
        if k ~= DATASET_KEY then
            keys[#keys + 1] = k
        end
    end
    local rank = { number = 1, string = 2 }
    table.sort(keys, function(a, b)
        local ra, rb = rank[type(a)] or 3, rank[type(b)] or 3
        if ra ~= rb then
            return ra < rb
        end
        if ra == 3 then
            return tostring(a) < tostring(b)
        end
        return a < b
    end)
    return keys
end

-- A number, string or boolean as Lua source; nil for what has no source text (functions, userdata).
local function ValueText(v)
    local kind = type(v)
    if kind == "number" then
        if numberFormat then
            return string.format(numberFormat, v)
        elseif math.type(v) == "integer" then
            return tostring(v)
        end
        local text = string.format("%.14g", v)
        return tonumber(text) == v and text or string.format("%.17g", v)
    elseif kind == "string" then
        return (string.format("%q", v):gsub("\\\n", "\\n"))
    elseif kind == "boolean" then
        return tostring(v)
    end
end

-- A key as Lua source: a name as it is, any other key in brackets; integer keys stay integers.
local function KeyText(k)
    if math.type(k) == "integer" then
        return "[" .. k .. "]"
    elseif type(k) == "string" and k:match("^[%a_][%w_]*$") and not keywords[k] then
        return k
    end
    local text = ValueText(k)
    return text and "[" .. text .. "]"
end

-- The visitor's callback for a key: iVisit integers, nVisit other numbers, sVisit strings, xVisit
-- the rest.
local function Callback(visitor, k)
    if math.type(k) == "integer" then
        return visitor.iVisit
    elseif type(k) == "number" then
        return visitor.nVisit
    elseif type(k) == "string" then
        return visitor.sVisit
    end
    return visitor.xVisit
end

-- Calls the callback for each entry with (key, value, depth); with visitor.recursive the walk goes
-- on into a table value, unless its callback returned true (it handled the entry).
local function Walk(t, visitor, depth)
    for _, k in ipairs(SortedKeys(t)) do
        local v = t[k]
        local visit = Callback(visitor, k)
        local handled = visit ~= nil and visit(k, v, depth) == true
        if visitor.recursive and type(v) == "table" and not handled then
            Walk(v, visitor, depth + 1)
        end
    end
end

-- The default visitor prints each entry on its own line, indented by its depth.
local function PrintEntry(k, v, depth)
    local line = string.rep("  ", depth) .. (KeyText(k) or tostring(k))
    if type(v) ~= "table" then
        line = line .. " = " .. (ValueText(v) or tostring(v))
    end
    print(line)
end

local defaultVisitor = { recursive = true, iVisit = PrintEntry, nVisit = PrintEntry, sVisit = PrintEntry, xVisit = PrintEntry }

-- True once every entry of the table was visited; false for no table or no visitor.
function DatabaseTool.WalkDataset(t, visitor)
    if type(t) ~= "table" or type(visitor) ~= "table" then
        return false
    end
    Walk(t, visitor, 1)
    return true
end

-- A walk whose visitor falls back to the default one for what it does not set (all of it when
-- there is no visitor).
function DatabaseTool.WalkDataset_Default(t, visitor)
    local merged = {}
    for key, value in pairs(defaultVisitor) do
        merged[key] = value
    end
    for key, value in pairs(visitor or {}) do
        merged[key] = value
    end
    return DatabaseTool.WalkDataset(t, merged)
end

-- The dataset's name (the given one, or the one it was loaded as), then its entries.
function DatabaseTool.PrintDataset(t, name)
    print(name or (type(t) == "table" and t[DATASET_KEY]) or tostring(t))
    DatabaseTool.WalkDataset_Default(t)
end

local function TableText(t, depth, skipnewlines, campact)
    local newline = skipnewlines and (campact and "" or " ") or "\n"
    local plain = skipnewlines or campact
    local indent = plain and "" or string.rep("\t", depth + 1)
    local equals = campact and "=" or " = "
    local out = { "{" }
    for _, k in ipairs(SortedKeys(t)) do
        local v = t[k]
        local key = KeyText(k)
        local text = type(v) == "table" and TableText(v, depth + 1, skipnewlines, campact) or ValueText(v)
        if key and text then
            out[#out + 1] = newline .. indent .. key .. equals .. text .. ","
        end
    end
    out[#out + 1] = newline .. (plain and "" or string.rep("\t", depth)) .. "}"
    return table.concat(out)
end

-- The table as a Lua table constructor: one entry a line, indented by tabs; skipnewlines puts it
-- all on one line, campact drops the spaces and indents. Entries with no source text are left out.
function DatabaseTool.SerializeTable(t, skipnewlines, campact)
    if type(t) ~= "table" then
        return nil
    end
    return TableText(t, 0, skipnewlines, campact)
end

-- The table that a text written by SerializeTable stands for; the text runs with no globals.
function DatabaseTool.DeserializeTable(text)
    local t = assert(load("return " .. text, "=DeserializeTable", "t", {}))()
    if type(t) == "table" then
        return t
    end
end

-- A string.format format for one number, e.g. "%.2f"; nil goes back to exact numbers.
function DatabaseTool.SetNumberSerializedFormat(format)
    numberFormat = format
end

return DatabaseTool
