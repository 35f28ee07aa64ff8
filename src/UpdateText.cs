/// <summary>
/// Supplies the on-screen text for a resource-update and login flow in the language currently
/// selected: progress stages, failure messages, network notices, version labels, dialog buttons and
/// prompts. Every member is a read-only static string property. Each getter reads
/// Database.Localize.language at the moment of access and switches on it to pick a literal. The
/// class caches nothing and holds no state of its own, so a change to that shared language setting
/// changes what the next read returns. A language value with no matching case, or a case that
/// assigns an empty literal, yields an empty string rather than null, so callers should be ready to
/// show or test for empty text.
/// </summary>
public static class UpdateText
{
	//更新状态  check version files...
	public static string STATE_CHECK_RES
	{
		// The getter starts from string.Empty, lets the switch overwrite it with one literal, and
		// returns it. For example, with language set to Korean it yields the Korean phrase, and
		// with Japanese it yields an empty string. Every later property in this class repeats this
		// exact shape, so supporting another language means adding a case to each getter
		// separately.
		get{
			// This starting value matters. Any LanguageType value that has no case below passes
			// through the switch untouched, and the caller receives this empty string, not null.
			string rets = string.Empty ;
			// The language is looked up on every access rather than stored, so reading the
			// property after the setting changes returns text in the new language.
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "初始化资源" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = "初始化資源" ; break ;								// 繁体
				case Database.LanguageType.Korean:            rets = "리소스 초기화" ; break ;							//朝鲜
				case Database.LanguageType.English:   rets = "initializing resources" ; break ;					//英语
				// Japanese, Italian and French have cases but assign empty literals, so they do
				// not fall back to English. A label bound to this text shows nothing in those
				// languages until real strings are filled in.
				case Database.LanguageType.Japanese:      rets = "" ; break ;					//日本
				case Database.LanguageType.Italian:       rets = "" ; break ;					//意大利
				case Database.LanguageType.French:        rets = "" ; break ;					//法语
				// The Condition case repeats the English wording. A change to the English string
				// has to be made in both cases to keep the two identical.
				case Database.LanguageType.Condition:         rets = "initializing resources" ; break ;					//状态
			}
			// Every path reaches this return with a non-null string, because each case assigns a
			// literal and an unmatched value keeps string.Empty.
			return rets ;
		}
	}
	//更新状态  update application...
	public static string STATE_UPDATE_APP
	{
		// Same lookup as the resource-check stage, here for the application-update stage. The
		// Chinese variants are separate literals, so editing one script does not update the other.
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "更新客户端" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = "更新用戶端" ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "클라이언트 업데이트" ; break ;						//朝鲜
				case Database.LanguageType.English:            rets = "Updating game client" ; break ;					//英语
				case Database.LanguageType.Japanese:           rets = "" ; break ;					//日本
				case Database.LanguageType.Italian:            rets = "" ; break ;					//意大利
				case Database.LanguageType.French:             rets = "" ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "Updating game client" ; break ;					//状态
			}
			return rets ;
		}
	}
	//更新状态 download base res...
	public static string STATE_DOWNLOAD_BASE_RES
	{
		// Follows the shared pattern and returns the stage text for fetching base resources. The
		// English and Condition branches carry the same phrase, and the three empty-literal
		// languages give "".
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "更新基础资源" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = "更新基礎資源" ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "기본 리소스 업데이트" ; break ;					//朝鲜
				case Database.LanguageType.English:            rets = "Updating basic resources" ; break ;				//英语
				case Database.LanguageType.Japanese:           rets = "" ; break ;					//日本
				case Database.LanguageType.Italian:            rets = "" ; break ;					//意大利
				case Database.LanguageType.French:             rets = "" ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "Updating basic resources" ; break ;				//状态
			}
			return rets ;
		}
	}
	//更新状态 unzip res ...
	public static string STATE_UNZIP_RES
	{
		// Returns the stage text shown while resources are being unpacked. Like the other stage
		// properties, it is computed fresh on each read, so a caller polling it every frame gets
		// the current language each time.
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "资源释放中" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = "資源釋放中" ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "리소스 압축 해제 중" ; break ;					//朝鲜
				case Database.LanguageType.English:            rets = "Releasing resources" ; break ;					//英语
				case Database.LanguageType.Japanese:           rets = "" ; break ;					//日本
				case Database.LanguageType.Italian:            rets = "" ; break ;					//意大利
				case Database.LanguageType.French:             rets = "" ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "Releasing resources" ; break ;					//状态
			}
			return rets ;
		}
	}
	//更新状态 download patch res ...
	public static string STATE_DOWNLOAD_PATCH_RES
	{
		// Returns the stage text for downloading patch resources. An unlisted language value
		// produces an empty string through the initial assignment, not through any explicit
		// default branch.
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "下载补丁资源" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = "下載補丁資源" ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "리소스 패치 다운로드" ; break ;					//朝鲜
				case Database.LanguageType.English:            rets = "Downloading patch resources" ; break ;				//英语
				case Database.LanguageType.Japanese:           rets = "" ; break ;					//日本
				case Database.LanguageType.Italian:            rets = "" ; break ;					//意大利
				case Database.LanguageType.French:             rets = "" ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "Downloading patch resources" ; break ;			//状态
			}
			return rets ;
		}
	}
	// 验证资源文件
	public static string STATE_VALIDATE_RES
	{
		// Returns the stage text for resource verification. The switch has no default label, so
		// the empty initial value is the only fallback.
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "资源校验" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = "資源校驗" ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "리소스 검사" ; break ;							//朝鲜
				case Database.LanguageType.English:            rets = "Verifying resources" ; break ;					//英语
				case Database.LanguageType.Japanese:           rets = "" ; break ;					//日本
				case Database.LanguageType.Italian:            rets = "" ; break ;					//意大利
				case Database.LanguageType.French:             rets = "" ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "Verifying resources" ; break ;					//状态
			}
			return rets ;
		}
	}
	//更新状态 download res...
	public static string STATE_REPAIR_DOWNLOAD
	{
		// Returns the stage text for the resource download step. Korean, both Chinese scripts,
		// English and Condition get real text, while the remaining three cases give an empty
		// string.
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "下载资源中" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = "下載資源中" ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "리소스 다운로드 중" ; break ;					//朝鲜
				case Database.LanguageType.English:            rets = "Downloading resources" ; break ;				//英语
				case Database.LanguageType.Japanese:           rets = "" ; break ;					//日本
				case Database.LanguageType.Italian:            rets = "" ; break ;					//意大利
				case Database.LanguageType.French:             rets = "" ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "Downloading resources" ; break ;				//状态
			}
			return rets ;
		}
	}
	//更新状态 update complete...
	public static string STATE_UPDATE_FINISH
	{
		// Returns the text for the final stage of the update flow; the English and Condition
		// values are the same short loading phrase.
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "载入中" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = "載入中" ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "로딩 중" ; break ;								//朝鲜
				// The trailing ellipsis is a single character inside the literal, so the English
				// string is shorter than it would be with three separate dots.
				case Database.LanguageType.English:            rets = "Loading…" ; break ;								//英语
				case Database.LanguageType.Japanese:           rets = "" ; break ;					//日本
				case Database.LanguageType.Italian:            rets = "" ; break ;					//意大利
				case Database.LanguageType.French:             rets = "" ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "Loading…" ; break ;								//状态
			}
			return rets ;
		}
	}
	//更新失败  retry...
	public static string RET_FAIL
	{
		// Returns the general update-failure message, following the same language switch as the
		// stage texts.
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "更新失败" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = "更新失敗" ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "업데이트 실패" ; break ;							//朝鲜
				case Database.LanguageType.English:            rets = "Update fails" ; break ;							//英语
				case Database.LanguageType.Japanese:           rets = "" ; break ;					//日本
				case Database.LanguageType.Italian:            rets = "" ; break ;					//意大利
				case Database.LanguageType.French:             rets = "" ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "Update fails" ; break ;							//状态
			}
			return rets ;
		}
	}
	//下载本地localXml文件失败  retry...
	public static string RET_FAIL_DOWNLOAD_LOCAL_XML
	{
		// Returns the message for a local localXml file that cannot be used. The English and
		// Condition branches share one sentence, and the Korean sentence ends with a full stop
		// where the Chinese ones have none.
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "本地localXml文件损坏，或者文件不存在" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = "本地localXml檔損壞，或者檔不存在" ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "localXml문서가 손상되었거나 문서가 존재하지 않습니다." ; break ;							//朝鲜
				case Database.LanguageType.English:            rets = "Local localXml files are damaged or do not exist" ; break ;					//英语
				case Database.LanguageType.Japanese:           rets = "" ; break ;					//日本
				case Database.LanguageType.Italian:            rets = "" ; break ;					//意大利
				case Database.LanguageType.French:             rets = "" ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "Local localXml files are damaged or do not exist" ; break ;					//状态
			}
			return rets ;
		}
	}
	//下载远程remote.xml文件失败  retry...
	public static string RET_FAIL_DOWNLOAD_RES_XML
	{
		// Returns the failure text for downloading the remote file. Each call re-reads the
		// language, so a dialog that stores the result keeps the language that was active when it
		// was read.
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "下载remote文件失败" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = "下載remote檔失敗" ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "remote 문서 다운로드 실패" ; break ;								//朝鲜
				case Database.LanguageType.English:            rets = "Downloading remote files failed" ; break ;					//英语
				case Database.LanguageType.Japanese:           rets = "" ; break ;					//日本
				case Database.LanguageType.Italian:            rets = "" ; break ;					//意大利
				case Database.LanguageType.French:             rets = "" ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "Downloading remote files failed" ; break ;					//状态
			}
			return rets ;
		}
	}
	//远程remote.xml文件存储失败  retry...
	public static string RET_FAIL_RES_XML_PATH_ERROR
	{
		// Returns the failure text for saving the remote file to its path. The Chinese wording
		// refers to the save path, while English and Condition say the save failed.
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "remote文件保存路径出错" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = "remote檔保存路徑出錯" ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "remote문서 저장 경로에 이상이 생겼습니다." ; break ;								//朝鲜
				case Database.LanguageType.English:            rets = "Saving remote files failed" ; break ;							//英语
				case Database.LanguageType.Japanese:           rets = "" ; break ;					//日本
				case Database.LanguageType.Italian:            rets = "" ; break ;					//意大利
				case Database.LanguageType.French:             rets = "" ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "Saving remote files failed" ; break ;							//状态
			}
			return rets ;
		}
	}
	//下载远程map.bin文件失败  retry...
	public static string RET_FAIL_DOWNLOAD_MAP_FILE
	{
		// Returns the failure text for downloading the map file, using the same switch pattern and
		// empty-string fallback.
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "下载map文件失败" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = "下載map檔失敗" ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "map문서 다운로드 실패" ; break ;						//朝鲜
				case Database.LanguageType.English:            rets = "Downloading map files failed" ; break ;				//英语
				case Database.LanguageType.Japanese:           rets = "" ; break ;					//日本
				case Database.LanguageType.Italian:            rets = "" ; break ;					//意大利
				case Database.LanguageType.French:             rets = "" ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "Downloading map files failed" ; break ;			//状态
			}
			return rets ;
		}
	}
	//远程map.bin文件校验失败  retry...
	public static string RET_FAIL_MAP_MD5_ERROR
	{
		// Returns a network warning. The wording in every language matches
		// RET_FAIL_RES_FILE_MD5_ERROR character for character, so the two failures show the same
		// message to the user.
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "网络不稳定或已断开，请检查网络后重试！" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = "網路不穩定或已斷開，請檢查網路後重試！" ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "네크워크가 불안하거나 이미 끊겼습니다. 확인 후 다시 시도해주세요." ; break ;					//朝鲜
				case Database.LanguageType.English:            rets = "Network is unstable or disconnects. Please try again." ; break ;	//英语
				case Database.LanguageType.Japanese:           rets = "" ; break ;					//日本
				case Database.LanguageType.Italian:            rets = "" ; break ;					//意大利
				case Database.LanguageType.French:             rets = "" ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "Network is unstable or disconnects. Please try again." ; break ;	//状态
			}
			return rets ;
		}
	}
	//本地localXml.xml文件不存在  retry...
	public static string RET_FAIL_LOCAL_XML_NOT_EXIST
	{
		// Returns the message for a missing local localXml file. Both Chinese cases hold the same
		// literal here, so the traditional branch does not differ from the simplified one.
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "本地localXml不存在" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = "本地localXml不存在" ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "localXml이 없습니다." ; break ;							//朝鲜
				case Database.LanguageType.English:            rets = "Local localXml does not exist" ; break ;							//英语
				case Database.LanguageType.Japanese:           rets = "" ; break ;					//日本
				case Database.LanguageType.Italian:            rets = "" ; break ;					//意大利
				case Database.LanguageType.French:             rets = "" ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "Local localXml does not exist" ; break ;							//状态
			}
			return rets ;
		}
	}
	//远程remote.xml文件不存在  retry...
	public static string RET_FAIL_RES_FILE_NOT_EXIST
	{
		// Returns the message for a missing remote file. As in the previous property, the two
		// Chinese branches share an identical literal.
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "remote文件不存在" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = "remote文件不存在" ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "remote문서가 존재하지 않습니다." ; break ;							//朝鲜
				// The English text starts with a lowercase word, and the Condition branch repeats
				// it unchanged.
				case Database.LanguageType.English:            rets = "remote files do not exist" ; break ;							//英语
				case Database.LanguageType.Japanese:           rets = "" ; break ;					//日本
				case Database.LanguageType.Italian:            rets = "" ; break ;					//意大利
				case Database.LanguageType.French:             rets = "" ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "remote files do not exist" ; break ;							//状态
			}
			return rets ;
		}
	}
	//解压下载的资源文件失败  retry...
	public static string RET_FAIL_RES_FILE_MD5_ERROR
	{
		// Returns the same network warning text as RET_FAIL_MAP_MD5_ERROR. Changing one of these
		// two properties does not change the other, since each holds its own copies of the
		// literals.
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "网络不稳定或已断开，请检查网络后重试！" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = "網路不穩定或已斷開，請檢查網路後重試！" ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "네크워크가 불안하거나 이미 끊겼습니다. 확인 후 다시 시도해주세요." ; break ;					//朝鲜
				case Database.LanguageType.English:            rets = "Network is unstable or disconnects. Please try again." ; break ;	//英语
				case Database.LanguageType.Japanese:           rets = "" ; break ;					//日本
				case Database.LanguageType.Italian:            rets = "" ; break ;					//意大利
				case Database.LanguageType.French:             rets = "" ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "Network is unstable or disconnects. Please try again." ; break ;	//状态
			}
			return rets ;
		}
	}
	/// <summary>
	/// Returns the failure text for parsing the map file. It follows the same lookup as every other
	/// property, with empty text for the languages that have no translation and for any unlisted
	/// value.
	/// </summary>
	public static string RET_FAIL_PARSE_MAP_FILE
	{
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "map文件解析失败" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = "map檔解析失敗" ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "map문서 분석 실패" ; break ;						//朝鲜
				case Database.LanguageType.English:            rets = "Analyzing map resources failed" ; break ;			//英语
				case Database.LanguageType.Japanese:           rets = "" ; break ;					//日本
				case Database.LanguageType.Italian:            rets = "" ; break ;					//意大利
				case Database.LanguageType.French:             rets = "" ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "Analyzing map resources failed" ; break ;		//状态
			}
			return rets ;
		}
	}
	//解压失败  retry
	public static string RET_FAIL_UNZIP_RES_FILE
	{
		// Returns the failure text for decompressing resources. English and Condition share one
		// phrase, and the three untranslated languages give an empty string.
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "资源解压失败" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = "資源解壓失敗" ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "데이터 압축 해제 실패" ; break ;							//朝鲜
				case Database.LanguageType.English:            rets = "Unzipping resources failed" ; break ;				//英语
				case Database.LanguageType.Japanese:           rets = "" ; break ;					//日本
				case Database.LanguageType.Italian:            rets = "" ; break ;					//意大利
				case Database.LanguageType.French:             rets = "" ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "Unzipping resources failed" ; break ;				//状态
			}
			return rets ;
		}
	}
	// 解析本地LocalXml文件失败 renty
	public static string RET_FAIL_PARSE_LOCAL_XML_FILE
	{
		// Returns the failure text for parsing the local localXml file, chosen by the same
		// per-call language switch.
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "localXml解析失败" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = "localXml解析失敗" ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "localXml 분석 실패" ; break ;							//朝鲜
				case Database.LanguageType.English:            rets = "Analyzing localXml failed" ; break ;				//英语
				case Database.LanguageType.Japanese:           rets = "" ; break ;					//日本
				case Database.LanguageType.Italian:            rets = "" ; break ;					//意大利
				case Database.LanguageType.French:             rets = "" ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "Analyzing localXml failed" ; break ;				//状态
			}
			return rets ;
		}
	}
	// 保存本地LocalXml文件失败
	public static string RET_FAIL_SAVE_LOCAL_XML_FILE
	{
		// Returns the failure text for saving the local localXml file. There is no formatting
		// placeholder, so callers use the string as it is.
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "localXml保存失败" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = "localXml保存失敗" ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "localXml 저장 실패" ; break ;							//朝鲜
				case Database.LanguageType.English:            rets = "Saving localXml failed" ; break ;				//英语
				case Database.LanguageType.Japanese:           rets = "" ; break ;					//日本
				case Database.LanguageType.Italian:            rets = "" ; break ;					//意大利
				case Database.LanguageType.French:             rets = "" ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "Saving localXml failed" ; break ;				//状态
			}
			return rets ;
		}
	}
	// 远程文件解析失败
	public static string RET_FAIL_PARSE_RES_XML_FILE
	{
		// Returns the failure text for parsing the remote file, paired in wording with the local
		// parse message above.
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "remote文件解析失败" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = "remote檔解析失敗" ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "remote문서 분석 실패" ; break ;								//朝鲜
				case Database.LanguageType.English:            rets = "Analyzing remote files failed" ; break ;			//英语
				case Database.LanguageType.Japanese:           rets = "" ; break ;					//日本
				case Database.LanguageType.Italian:            rets = "" ; break ;					//意大利
				case Database.LanguageType.French:             rets = "" ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "Analyzing remote files failed" ; break ;			//状态
			}
			return rets ;
		}
	}
	//下载资源文件失败  renty
	public static string RET_FAIL_EXCEPTION_DOWNLOAD
	{
		// Returns the message for a failed file download attributed to the server. The English
		// sentence ends with a full stop, and the Condition branch repeats it unchanged.
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "服务器异常，文件下载失败" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = "伺服器異常，檔下載失敗" ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "서버에 이상이 생겨 파일 다운로드에 실패했습니다." ; break ;					//朝鲜
				case Database.LanguageType.English:            rets = "Server is abnormal. Downloading files fails." ; break ;	//英语
				case Database.LanguageType.Japanese:           rets = "" ; break ;					//日本
				case Database.LanguageType.Italian:            rets = "" ; break ;					//意大利
				case Database.LanguageType.French:             rets = "" ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "Server is abnormal. Downloading files fails." ; break ;	//状态
			}
			return rets ;
		}
	}

	//当前 wifi环境
	public static string TEXT_WIFI_STATE
	{
		// Returns the notice shown on a WIFI connection. Nothing here detects the network; the
		// property only supplies the text for whichever branch the caller chose.
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "当前是WIFI环境" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = "當前是WIFI環境" ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "현재 WiFi 사용 중" ; break ;						//朝鲜
				case Database.LanguageType.English:            rets = "with WIFI now" ; break ;							//英语
				case Database.LanguageType.Japanese:           rets = "" ; break ;					//日本
				case Database.LanguageType.Italian:            rets = "" ; break ;					//意大利
				case Database.LanguageType.French:             rets = "" ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "with WIFI now" ; break ;							//状态
			}
			return rets ;
		}
	}
	// 当前是2pg/3g/4g环境，请注意流量
	public static string TEXT_DATA_STATE
	{
		// Returns the mobile-data notice. The Korean sentence names fewer network generations than
		// the Chinese and English ones, because each language's literal is written independently.
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "当前是2g/3g/4g 环境，请注意流量" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = "當前是2g/3g/4g 環境，請注意流量" ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "현재 3g/4g 환경입니다. 데이터가 사용됩니다." ; break ;					//朝鲜
				case Database.LanguageType.English:            rets = "Using 2G/3G/4G traffic now. Please be aware!" ; break ;	//英语
				case Database.LanguageType.Japanese:           rets = "" ; break ;					//日本
				case Database.LanguageType.Italian:            rets = "" ; break ;					//意大利
				case Database.LanguageType.French:             rets = "" ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "Using 2G/3G/4G traffic now. Please be aware!" ; break ;	//状态
			}
			return rets ;
		}
	}
	// 当前版本号  “当前版本：”
	public static string TEXT_CURRENT_PATCH_VERSION
	{
		// Returns the label for the current patch version. The version number itself is not part
		// of the string, so a caller that wants a number must append it.
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "当前版本" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = "當前版本" ; break ;								// 繁体
				// The Korean label is a single word, shorter than the other languages' labels, so
				// a layout sized for it may clip the English text.
				case Database.LanguageType.Korean:             rets = "현재" ; break ;									//朝鲜
				case Database.LanguageType.English:            rets = "Current version" ; break ;						//英语
				case Database.LanguageType.Japanese:           rets = "" ; break ;					//日本
				case Database.LanguageType.Italian:            rets = "" ; break ;					//意大利
				case Database.LanguageType.French:             rets = "" ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "Current version" ; break ;						//状态
			}
			return rets ;
		}
	}
	// 当前版本号   “最新版本”
	public static string TEXT_NEXT_PATCH_VERSION
	{
		// Returns the label for the latest patch version. Both Chinese branches use the same
		// literal.
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "最新版本" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = "最新版本" ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "최신" ; break ;									//朝鲜
				case Database.LanguageType.English:            rets = "Latest version" ; break ;						//英语
				case Database.LanguageType.Japanese:           rets = "" ; break ;					//日本
				case Database.LanguageType.Italian:            rets = "" ; break ;					//意大利
				case Database.LanguageType.French:             rets = "" ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "Latest version" ; break ;						//状态
			}
			return rets ;
		}
	}
	// 当前资源段  “当前版本：”
	public static string TEXT_CURRENT_BASE_VERSION
	{
		// Returns the label for the current resource phase. Any value shown beside it must come
		// from elsewhere.
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "当前资源段" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = "當前資源段" ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "현재 리소스 팩" ; break ;						//朝鲜
				case Database.LanguageType.English:            rets = "Current resource phase" ; break ;				//英语
				case Database.LanguageType.Japanese:           rets = "" ; break ;					//日本
				case Database.LanguageType.Italian:            rets = "" ; break ;					//意大利
				case Database.LanguageType.French:             rets = "" ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "Current resource phase" ; break ;				//状态
			}
			return rets ;
		}
	}
	// 当前资源段  “最新版本”
	public static string TEXT_NEXT_BASE_VERSION
	{
		// Returns the label for the next resource phase, the counterpart of
		// TEXT_CURRENT_BASE_VERSION.
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "下一资源段" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = "下一資源段" ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "다음 리소스 팩" ; break ;							//朝鲜
				case Database.LanguageType.English:            rets = "Next resource phase" ; break ;					//英语
				case Database.LanguageType.Japanese:           rets = "" ; break ;					//日本
				case Database.LanguageType.Italian:            rets = "" ; break ;					//意大利
				case Database.LanguageType.French:             rets = "" ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "Next resource phase" ; break ;					//状态
			}
			return rets ;
		}
	}
	//  网络已断开连接
	public static string NetDisconnected
	{
		// Returns the disconnection notice. The English text is a single word with an exclamation
		// mark, and the Condition branch matches it.
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "网络已断开连接！" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = "網路已斷開連接！" ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "네트워크 연결이 끊겼습니다." ; break ;					//朝鲜
				case Database.LanguageType.English:            rets = "Disconnected!" ; break ;			//英语
				case Database.LanguageType.Japanese:           rets = "" ; break ;					//日本
				case Database.LanguageType.Italian:            rets = "" ; break ;					//意大利
				case Database.LanguageType.French:             rets = "" ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "Disconnected!" ; break ;				//状态
			}
			return rets ;
		}
	}
	// 确定
	public static string TEXT_OK
	{
		// Returns the confirm-button caption; for example, Korean gives a two-syllable word, and
		// Japanese, Italian and French give an empty caption.
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "确定" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = "確定" ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "확인" ; break ;									//朝鲜
				case Database.LanguageType.English:            rets = "OK" ; break ;						//英语
				case Database.LanguageType.Japanese:           rets = "" ; break ;					//日本
				case Database.LanguageType.Italian:            rets = "" ; break ;					//意大利
				case Database.LanguageType.French:             rets = "" ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "OK" ; break ;						//状态
			}
			return rets ;
		}
	}
	// 取消
	public static string TEXT_CANCEL
	{
		// Returns the cancel-button caption, selected per read like every other property.
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "取消" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = "取消" ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "취소" ; break ;									//朝鲜
				case Database.LanguageType.English:            rets = "cancel" ; break ;						//英语
				case Database.LanguageType.Japanese:           rets = "" ; break ;					//日本
				case Database.LanguageType.Italian:            rets = "" ; break ;					//意大利
				case Database.LanguageType.French:             rets = "" ; break ;					//法语
				// Condition returns the capitalized form while the English branch above returns
				// the lowercase form, so here the two branches differ only in letter case.
				case Database.LanguageType.Condition:          rets = "Cancel" ; break ;					//状态
			}
			return rets ;
		}
	}	// "需要新资源,是否更新资源?"
	/// <summary>
	/// Returns the prompt asking whether to update resources. Both Chinese variants use an ASCII
	/// comma and question mark inside otherwise Chinese text, and that punctuation is returned
	/// exactly as written.
	/// </summary>
	public static string login_updateAssets
	{
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "需要新资源,是否更新资源?" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = "需要新資源,是否更新資源?" ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "신규 리소스가 필요합니다. 업데이트 하겠습니까?" ; break ;					//朝鲜
				case Database.LanguageType.English:            rets = "Need new resources. Update now?" ; break ;			//英语
				case Database.LanguageType.Japanese:           rets = "" ; break ;					//日本
				case Database.LanguageType.Italian:            rets = "" ; break ;					//意大利
				case Database.LanguageType.French:             rets = "" ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "Need new resources. Update now?" ; break ;		//状态
			}
			return rets ;
		}
	}

	// "更新成功，点击确定重启游戏！",
	public static string common_ResourcePatch_Message1
	{
		// Returns the success message that tells the user to confirm to restart. This property
		// only supplies text; any restart has to be carried out by the caller.
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "更新成功，点击确定重启游戏！" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = "更新成功，點擊確定重啟遊戲！" ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "업데이트 성공,게임을 재실행 해주세요" ; break ;						//朝鲜
				case Database.LanguageType.English:            rets = "Updated, tap OK to restart game!" ; break ;		//英语
				case Database.LanguageType.Japanese:           rets = "" ; break ;					//日本
				case Database.LanguageType.Italian:            rets = "" ; break ;					//意大利
				case Database.LanguageType.French:             rets = "" ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "Updated, tap OK to restart game!" ; break ;		//状态
			}
			return rets ;
		}
	}

	// "更新成功，请点击确定关闭客户端，手动重启游戏！"
	public static string common_ResourcePatch_Message2
	{
		// Returns the success message that tells the user to close the client and restart by hand.
		// It sits beside common_ResourcePatch_Message1, so a caller picks one of the two messages
		// depending on its restart path.
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "更新成功，请点击确定关闭客户端，手动重启游戏！" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = "更新成功，請點擊確定關閉用戶端，手動重啟遊戲！" ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "업데이트 성공,확인을 누르면 클라이언트가 종료되며 게임을 재시작 해주세요" ; break ;					//朝鲜
				case Database.LanguageType.English:            rets = "Updated, tap OK to close game and restart manually!" ; break ;	//英语
				case Database.LanguageType.Japanese:           rets = "" ; break ;					//日本
				case Database.LanguageType.Italian:            rets = "" ; break ;					//意大利
				case Database.LanguageType.French:             rets = "" ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "Updated, tap OK to close game and restart manually!" ; break ;	//状态
			}
			return rets ;
		}
	}

	// "重试",
	public static string login_getLSOnlineFailedMsg
	{
		// Despite the name, this returns a retry caption in each translated language, so it can
		// serve as a button label.
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "重试" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = "重試" ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "재시도" ; break ;								//朝鲜
				case Database.LanguageType.English:            rets = "Retry" ; break ;								//英语
				case Database.LanguageType.Japanese:           rets = "" ; break ;					//日本
				case Database.LanguageType.Italian:            rets = "" ; break ;					//意大利
				case Database.LanguageType.French:             rets = "" ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "Retry" ; break ;								//状态
			}
			return rets ;
		}
	}

	// "资源释放异常"
	public static string common_ResourcesTransition_Message2
	{
		// Returns the message for an error while releasing resources. It uses the same switch and
		// empty-string fallback.
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "资源释放异常" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = "資源釋放異常" ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "비정상적인 리소스 사용" ; break ;							//朝鲜
				case Database.LanguageType.English:            rets = "Resource releasing error" ; break ;						//英语
				case Database.LanguageType.Japanese:           rets = "" ; break ;					//日本
				case Database.LanguageType.Italian:            rets = "" ; break ;					//意大利
				case Database.LanguageType.French:             rets = "" ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "Resource releasing error" ; break ;						//状态
			}
			return rets ;
		}
	}

	// 您当前处于非WIFI网络情况下，是否继续游戏
	public static string login_noWifiUpdate
	{
		// Returns the prompt asking whether to continue without WIFI. From here on, several
		// properties assign string.Empty explicitly instead of an empty literal, which has the
		// same result.
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "您当前处于非WIFI网络情况下，是否继续游戏" ; break ;								// 简体
				// Traditional Chinese gets no text in this property, unlike the earlier ones, so a
				// Traditional Chinese user sees an empty prompt.
				case Database.LanguageType.Chinese_Trad:  rets = string.Empty ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "WiFi 환경에서 다운로드 하는 것을 권장합니다." ; break ;							//朝鲜
				case Database.LanguageType.English:            rets = "WIFI unavailable now. Continue?" ; break ;					//英语
				case Database.LanguageType.Japanese:           rets = string.Empty ; break ;					//日本
				case Database.LanguageType.Italian:            rets = string.Empty ; break ;					//意大利
				case Database.LanguageType.French:             rets = string.Empty ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "WIFI unavailable now. Continue?" ; break ;					//状态
			}
			return rets ;
		}
	}

	// 【tips： 下载更新建议使用WIFI避免消耗不必要的流量【 tips ：下载更新建议使用WIFI避免消耗不必要的流量
	public static string login_updatePrompt
	{
		// Returns the tip recommending WIFI for downloads. The Korean branch holds the same
		// sentence as login_noWifiUpdate.
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				// The bracketed prefix is part of the returned literal and reaches the caller
				// unchanged, so whatever renders this string has to handle that prefix itself. The
				// Korean branch has no such prefix.
				case Database.LanguageType.Chinese_Simp:  rets = "[00ff00]提示：建议您在WIFI网络环境下载更新" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = string.Empty ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "WiFi 환경에서 다운로드 하는 것을 권장합니다." ; break ;							//朝鲜
				case Database.LanguageType.English:            rets = "[00ff00]Tips: you are suggested to download updates with WIFI" ; break ;					//英语
				case Database.LanguageType.Japanese:           rets = string.Empty ; break ;					//日本
				case Database.LanguageType.Italian:            rets = string.Empty ; break ;					//意大利
				case Database.LanguageType.French:             rets = string.Empty ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "[00ff00]Tips: you are suggested to download updates with WIFI" ; break ;					//状态
			}
			return rets ;
		}
	}

	// 请手动退出游戏
	public static string login_handQuitGame
	{
		// Returns the request to exit the game manually. Traditional Chinese, Japanese, Italian
		// and French all give an empty string here.
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "请手动退出游戏" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = string.Empty ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "게임을 수동으로 종료해 주세요." ; break ;							//朝鲜
				case Database.LanguageType.English:            rets = "Please exit from game manually" ; break ;			//英语
				case Database.LanguageType.Japanese:           rets = string.Empty ; break ;					//日本
				case Database.LanguageType.Italian:            rets = string.Empty ; break ;					//意大利
				case Database.LanguageType.French:             rets = string.Empty ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "Please exit from game manually" ; break ;			//状态
			}
			return rets ;
		}
	}

	// "版本过低，无法进行游戏\n请更新后再试"
	public static string app_update_comfirm
	{
		// Returns the message that the version is too old to play. Each non-empty branch contains
		// an escaped newline, so the text renders as two lines.
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "版本过低，无法进行游戏\n请更新后再试" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = string.Empty ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "버전이 낮아 게임을 진행할 수 없습니다.\n업데이트 후 다시 시도해 주세요." ; break ;				//朝鲜
				// In English the newline follows a space, so the first rendered line ends with a
				// trailing space before the break.
				case Database.LanguageType.English:            rets = "Game version is too low. Cannot enter. \nPlease update and try again." ; break ;	//英语
				case Database.LanguageType.Japanese:           rets = string.Empty ; break ;					//日本
				case Database.LanguageType.Italian:            rets = string.Empty ; break ;					//意大利
				case Database.LanguageType.French:             rets = string.Empty ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "Game version is too low. Cannot enter. \nPlease update and try again." ; break ;	//状态
			}
			return rets ;
		}
	}

	// "更新"，
	public static string app_update
	{
		// Returns the update-button caption, probably shown with app_update_comfirm. Traditional
		// Chinese has no caption here.
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "更新" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = string.Empty ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "업데이트" ; break ;								//朝鲜
				case Database.LanguageType.English:            rets = "Update" ; break ;								//英语
				case Database.LanguageType.Japanese:           rets = string.Empty ; break ;					//日本
				case Database.LanguageType.Italian:            rets = string.Empty ; break ;					//意大利
				case Database.LanguageType.French:             rets = string.Empty ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "Update" ; break ;								//状态
			}
			return rets ;
		}
	}
	

	// 是否提交最近{0}次游戏日志？
	public static string submit_log_comfirm
	{
		// Returns a format pattern, not finished text. The caller must pass it to string.Format
		// with a count. For example, Format with 5 on the English branch gives "Confirm to submit
		// game log of recent 5 times?". On the untranslated languages the pattern is empty, so
		// formatting gives an empty string.
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				// The placeholder index 0 is the only argument slot in every translated branch, so
				// a single count argument fills them all.
				case Database.LanguageType.Chinese_Simp:  rets = "是否提交最近{0}次游戏日志？" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = "是否提交最近{0}次遊戲日誌?" ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "최근 {0}회의 게임 로그를 제출하겠습니까?" ; break ;						//朝鲜
				case Database.LanguageType.English:            rets = "Confirm to submit game log of recent {0} times?" ; break ;		//英语
				case Database.LanguageType.Japanese:           rets = string.Empty ; break ;					//日本
				case Database.LanguageType.Italian:            rets = string.Empty ; break ;					//意大利
				case Database.LanguageType.French:             rets = string.Empty ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "Confirm to submit game log of recent {0} times?" ; break ;		//状态
			}
			return rets ;
		}
	}

	// "感谢的你的参与！",
	public static string system_log_submit_tips
	{
		// Returns the thank-you message shown after a log is submitted. The traditional Chinese
		// literal has no closing exclamation mark, while the simplified one does.
		get{
			string rets = string.Empty ;
			switch( Database.Localize.language){
				case Database.LanguageType.Chinese_Simp:  rets = "感谢的你的参与！" ; break ;								// 简体
				case Database.LanguageType.Chinese_Trad:  rets = "感謝的你的參與" ; break ;								// 繁体
				case Database.LanguageType.Korean:             rets = "참여해 주셔서 감사합니다!" ; break ;							//朝鲜
				// The English and Condition branches share this sentence, and it carries no
				// placeholder, so it is used without formatting.
				case Database.LanguageType.English:            rets = "Thanks for your time!" ; break ;									//英语
				case Database.LanguageType.Japanese:           rets = string.Empty ; break ;					//日本
				case Database.LanguageType.Italian:            rets = string.Empty ; break ;					//意大利
				case Database.LanguageType.French:             rets = string.Empty ; break ;					//法语
				case Database.LanguageType.Condition:          rets = "Thanks for your time!" ; break ;									//状态
			}
			return rets ;
		}
	}
	
}
