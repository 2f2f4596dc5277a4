/*
 * Dispatches unpacked frames to per-command callbacks. Handle runs each frame through the parser,
 * then looks up the callback registered for its command byte and passes it the parsed object.
 * ChangeHandler is the only way callbacks get registered.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Communication.Receive
{
    public class RevHandler : IRevHandler
    {
        private IRevPackParser _revPackParser;
        /// <summary>
        /// One callback per command byte; lookups for unregistered commands are ignored.
        /// </summary>
        private Dictionary<byte, Action<object>> _handler = new Dictionary<byte, Action<object>>();

        /// <summary>
        /// RevHandler 构造函数
        /// </summary>
        /// <param name="revPackParser">解析器</param>
        public RevHandler(IRevPackParser revPackParser) 
        {
            _revPackParser = revPackParser;
        }

        /// <summary>
        /// <see cref="IRevHandler.Handle"/>
        /// </summary>
        /// <param name="datas"></param>
        public void Handle(IList<RevData> datas)
        {
            if (datas == null || datas.Count < 1)
                return;
            // Every item is parsed in list order, even when no callback is registered for its
            // command.
            foreach (var data in datas)
            {
                // parse
                var parsedResult = _revPackParser.Parse(data);

                //handle date
                Handle(data.bCommand, parsedResult);
            }
        }

        #region help function
        /// <summary>
        /// 执行命令的handle
        /// </summary>
        /// <param name="cmdType">命令类型</param>
        /// <param name="param">通过回调函数方法返回的参数</param>
        private void Handle(byte cmdType, object param)
        {
            if (!_handler.ContainsKey(cmdType))
                return;

            var handler = _handler[cmdType];
            // A callback registered as null is skipped without error.
            handler?.Invoke(param);
        }
        #endregion

        /// <summary>
         /// <see cref="IRevHandler.ChangeHandler"/>
         /// </summary>
        /// <param name="cmdType"></param>
        /// <param name="handler"></param>
        public void ChangeHandler(byte cmdType, Action<object> handler)
        {
            // Indexer assignment adds or replaces, so a later registration for the same command
            // overwrites the earlier one, and passing null disables it.
            _handler[cmdType] = handler;
        }
    }
}
