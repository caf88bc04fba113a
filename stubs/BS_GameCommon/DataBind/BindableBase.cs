// A small replacement for the maker's BS_GameCommon library, which can't be had.
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BS_GameCommon.DataBind {
    /// <summary>
    /// 可绑定对象的基类
    /// </summary>
    public abstract class BindableBase : INotifyPropertyChanged {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Stores the value and raises PropertyChanged only when it changed; returns whether it did.
        /// </summary>
        protected bool SetProperty<T>(ref T storage , T value , [CallerMemberName] string propertyName = null) {
            if (EqualityComparer<T>.Default.Equals(storage , value)) {
                return false;
            }
            storage = value;
            PropertyChanged?.Invoke(this , new PropertyChangedEventArgs(propertyName));
            return true;
        }
    }
}
