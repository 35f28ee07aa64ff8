// Project-wide usings: files that import only Common reach Common.CommonHelper's classes as CommonHelper.X.
global using CommonHelper = Common.CommonHelper;
