namespace ObteLix{
	//玩家动作类型
	class PlayerActionType {
		/// <summary>
		/// Plain int codes, so each new action needs an unused value.
		/// </summary>
		public const int ACTION_STAND_IDLE = 0;	//站立不动
		public const int ACTION_AUTO_MOVE = 1;	//自动寻点寻怪
		public const int ACTION_TEST_ACTION = 2;	//测试动作
	};
}
