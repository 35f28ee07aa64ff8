using System;

namespace UniLuax
{
    /// <summary>
    /// Sandbox of a script run by LuaTasker: None runs in _G; otherwise the chunk gets its own
    /// _ENV table that reads itself then _G (Default), only itself (Read) or nothing (DisableRead),
    /// and drops writes with DisableWrite.
    /// </summary>
    [Flags]
    public enum EnvType
    {
        None = 0,
        Default = 1,
        Read = 2,
        DisableRead = 4,
        DisableWrite = 8,
    }
}
