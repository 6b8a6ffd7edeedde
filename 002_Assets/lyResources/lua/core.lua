-- core.lua: what the C# calls in core: the Lua modules (preload, initModule), the main panel (GameWorld.initMainUI),
-- a Lua window's content (LuaWindow) and its close.

-- the Lua windows that the C# opens by name; their content is not in the source, so each opens as an empty window
local luaWindows = { "Lua_DailyFindReSoureceWindow", "Lua_DailyLimitActivityWindow", "Lua_EverydayCzWindow",
	"Lua_ExtremeBuyVipWindow", "Lua_FightShopActivityWindow", "Lua_GuildCreateActivityWindow", "Lua_RomanceWayWindow",
	"Lua_TSChargeWindow", "Lua_VipRenewalWindow", "Lua_VipprivilegeWindow", "Lua_WingHuanXingWindow", "Lua_WingMainWindow",
	"Lua_girlGodWindow", "Lua_marryTodayWindow", "Lua_upgradeTitleWindow" }

function initData()
end

function initModule()
	for _, name in ipairs(luaWindows) do
		LuaUtil.addLuaWindow("core", name, nil)
	end
end

-- the module files, run after core
function preload()
	for _, name in ipairs({ "operator", "LUICreate", "Lua_ButtonList", "Lua_ActvityButtonList", "Lua_MainPanel",
		"Lua_fashionManager", "Lua_girlGodManager", "Lua_petRideManager", "Lua_WingManager", "LChangeBodyConfig" }) do
		LuaManager.instance:addPreLoaded(name)
	end
end

local function child(parent, name, x, y)
	local go = UICreate.createGameObject(parent, x or 0, y or 0, 0)
	go.name = name
	return go
end

-- the main UI: mainUI and the panels that the C# finds by name, the C# MainPanel, the menu button (ExpPanel) and the top-right bar
function initMainPanel()
	local mainUI = child(DataUtils.getAnchorUIGo, "mainUI")
	child(mainUI, "taskTrackingPanel")
	child(mainUI, "fubenAndTeamPanel")
	local topRight = MainPanel.topRight.transform.localPosition
	child(mainUI, "topRightPanel", topRight.x, topRight.y)
	mainPanel = MainPanel.New()
	-- the top-right bar; its gameObject holds the limited activity's icon (LimitActiviteHintUI)
	child(child(DataUtils.getMainPanelGo, "TopRightPanel", topRight.x - 300, topRight.y - 50), "gameObject")
	local bottomRight = MainPanel.bottomRight.transform.localPosition
	local menu = UICreate.createButton(DataUtils.getMainPanelGo, "", bottomRight.x - 50, bottomRight.y + 250, 80, 80, 24)
	menu.gameObject.name = "btnMenu"
	menu.onClick = function(go) LuaUtil.senEvent("showExpPanel", 10, true) end
	-- the icons of the windows that only this panel opened, in a row under the top-right bar
	local loginGiftAsked = false
	for i, module in ipairs({ "ObtainTreasure", "fuBenList", "activity", "area", "panicBuying", "openServerActivity",
		"FirstChargeWindow", "DayRechargeWindow", "accrualRechareWindow", "customService", "shuShan", "TaskDailyWindow", "LevelAward", "LoginGiftWindow",
		"SacrificeWindow", "aiFuBen", "WealthyFromSkyWindow", "TowardsWelkinWindow", "factionExpressCarWindow", "FundWindow", "OPENBOX",
		"WonderActivityWindow", "TopWarRankWindow", "SelfDeliveryWindow", "CompoundWindow", "BossMainWindow", "MarrymainWindow",
		"ChangeLifeWindow", "welfare", "divine", "mapWorld", "DailyTask", "Sworn", "marriage" }) do
		local icon = UICreate.createButton(DataUtils.getMainPanelGo, "", topRight.x - 60 * i, topRight.y - 130, 56, 56, 20)
		icon.gameObject.name = "icon_" .. module
		icon.onClick = function(go)
			-- the keepsake's panel is the married one once the marriage info says so (MarryUtil.isMarried)
			if module == "marriage" then LuaUtil.senEvent("sGetmarryinfo") end
			-- the login gift is asked first (sIsHaveLoginGift): the first answer with a gift to draw asks the gifts, whose
			-- answer opens the window (LoginGiftProxy); once they are in, the icon opens it
			if module == "LoginGiftWindow" and not loginGiftAsked then
				loginGiftAsked = true
				LuaUtil.senEvent("sIsHaveLoginGift")
				return
			end
			LuaUtil.senEvent("menuOpen", LuaUtil.getModuleParam(module))
		end
	end
	-- the play icons that only the Lua panel had (PlayFunPanel's training, talisman, demon tower), each opening its window
	local playFun = child(DataUtils.getMainPanelGo, "PlayFun", topRight.x - 300, topRight.y - 200)
	for i, icon in ipairs({ { "btnTraining", "Training" }, { "btnTalisman", "TalismanUpgrade" }, { "btnZhenMo", "MagicTower" } }) do
		local btn = UICreate.createButton(playFun, "", (i - 1) * 90, 0, 80, 80, 24)
		btn.gameObject.name = icon[1]
		btn.onClick = function(go) LuaUtil.senEvent("menuOpen", LuaUtil.getModuleParam(icon[2])) end
	end
	-- the entries of the windows that only the main panel opened (activities, the strengthening guide): each opens its module
	for i, module in ipairs({ "EquipTreasureWindow", "ArenaWindow", "MeleeWindow", "StrongWindow", "CrazyAdventureWindow",
		"GoldPointWindow", "FactionMeetingWindow", "FindDifferentInfoWindow", "SkyStairWindow", "SpanMapWindow" }) do
		local entry = UICreate.createButton(DataUtils.getMainPanelGo, "", topRight.x - 60 * i, topRight.y - 290, 56, 56, 20)
		entry.gameObject.name = "btn" .. module
		entry.onClick = function(go) LuaUtil.senEvent("menuOpen", LuaUtil.getModuleParam(module, 0, 0, nil, nil)) end
	end
	-- and the mall's and the auction's, which open (action 1) and stay open
	for i, module in ipairs({ "Mall", "auction" }) do
		local icon = UICreate.createButton(DataUtils.getMainPanelGo, "", topRight.x - 60 * i, topRight.y - 350, 56, 56, 20)
		icon.gameObject.name = "icon_" .. module
		icon.onClick = function(go) LuaUtil.senEvent("menuOpen", LuaUtil.getModuleParam(module, 0, 1)) end
	end
end

function GetDailyData()
end

-- a Lua window's content: its table names the window and the object that closing it destroys
function buildWindowContent(go, luaWindow, openData)
	luaWindow.table = { windowName = go.name, gameObject = child(go, "content") }
end

function closeWin(t)
end
