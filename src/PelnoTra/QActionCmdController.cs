namespace PelnoTra
{
	using UnityEngine;
	using Common;
	using UniScene;

	/// <summary>
	/// 基于队列的Action命令控制器
	/// </summary>
	public class QActionCmdController: ActionCmdController
	{
		protected Character m_host;
		protected ActionCmdQueue m_handler;
		
		public Character host {get{return m_host;}}
		
		public QActionCmdController(Character host)
		{
			m_host = host;
			m_handler = new ActionCmdQueue(host);
		}
		
		/// <summary>
		/// 游戏逻辑中是否有Action在执行
		/// note: 有的Action可能对应多个动画的播放，这里动画播放完了不意味着动作执行完，逻辑要等到结束回调
		/// </summary>
		/// <returns></returns>
		public override bool IsActionExecuting()
		{
			// Drops finished commands from the front of the executing queue before asking, so a
			// completed head command is not counted as still running.
			m_imp.TrimHead();
			// Also reports busy while queued input is waiting in the handler, even if the
			// executing queue is empty, so callers do not hand this actor a new command too early.
			return base.IsActionExecuting() || m_handler.Count > 0;
		}
		
		public override int GetActionNum()
		{
			// Counts both executing commands and input still waiting in the handler.
			return m_imp.GetCmdNum() + m_handler.Count;
		}
		
		/// <summary>
		/// 排一个被动动作
		/// note: 提供给技能系统，对被动表现的优化
		///       因为技能动作是会因为程序缓冲而被拖延，导致被动优先于一部分主动表现的问题
		/// req:  怎样使被动表现在主动表现背后:
		///       1.不插队
		///       2.排在主动表现之后（如果没有也可在待命队列中）
		///       3.只接受被动表现，当遇到主动表现，该队列中断，切换到主动队列
		/// </summary>
		/// <param name="act"></param>
		/// <returns></returns>
		public override bool QueuePassiveAction( ActionCmd act )
		{
			m_handler.QueuePassiveAction(act);
			return true;
		}
		
		/// <summary>
		/// 强制排一个动作，这样保证马上执行
		/// note: 用于动画被NAV打断后立即响应表现时
		/// </summary>
		/// <param name="act"></param>
		/// <returns></returns>
		public bool QueueActionImmediately( ActionCmd act )
		{
			// Bypasses the input handler and goes straight into the executing queue, so it runs
			// ahead of anything still waiting as input.
			return base.QueueAction(act);
		}
		
		/// <summary>
		/// 将一个动作排入命令队列中
		/// note: 处理输入队列，将N个输入转成M个可执行Action放入m_queue队列，等到需要的时候再调用实际执行
		/// </summary>
		/// <param name="act"></param>
		/// <returns></returns>
		public override bool QueueAction( ActionCmd act )
		{
			// Only buffers the input; it becomes executable on the next Process call.
			m_handler.QueueAction(act);
			return true;
		}
		
		/// <summary>
		/// 子类处理
		/// </summary>
		protected virtual void OnProcess(float dt)
		{
			m_handler.Process(this, dt);
		}
		
		public override bool StopAction()
		{
			return base.StopAction();
		}
		
		public void Clear()
		{
			base.Clear();
			// Clears both the executing queue and the pending input so no buffered action survives
			// a reset.
			m_handler.ClearInput();
		}
		
		/// <summary>
		/// 处理Action输入，将输入转换为可执行的Action
		/// </summary>
		/// <param name="dt"></param>
		public void Process(float dt)
		{
			if(null != imp)
			{
				// Order matters: the handler converts input into executable actions first, then
				// its input is cleared so the same input is not converted twice, and only then is
				// the head executed.
				OnProcess(dt);
				m_handler.ClearInput();
				if(imp.Count > 0)
					imp.Execute();
			}
		}
		
		public override bool Update(float deltaTime)
		{
			Process(deltaTime);
			return base.Update(deltaTime);
		}
	}
}
