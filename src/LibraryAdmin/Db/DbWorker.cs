/*
 * Wraps one shared LINQ to SQL DataContext and exposes the application's reads and writes as
 * methods that return null or false instead of throwing. Each method runs its database work under
 * locker, most of them inside Task.Factory.StartNew so the caller awaits a thread-pool task;
 * GetEventCaptions and the Refresh calls run on the caller's thread. Every outcome is then
 * recorded in IsDbOk, whose setter raises DbStateChanged, so listeners hear of each call's success
 * or failure, not only of changes. Callers tell an empty result from a failure by reading IsDbOk
 * after the call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using AlvoVex;
using System.Data.Linq;

namespace LibraryAdmin.Db
{
    public class DbWorker
    {
        /// <summary>
        /// Kept only to build _db in the constructor.
        /// </summary>
        private string _connectionString;
        /// <summary>
        /// The single context behind every method; it caches the entities it loads and tracks
        /// changes to them, so edits made to returned lib_Gate or lib_Banner objects are sent by
        /// the next SubmitChanges from any method.
        /// </summary>
        private dbDataContext _db;

        /// <summary>
        /// Serialises access to _db, because a DataContext is not thread-safe and the queries run
        /// on thread-pool tasks.
        /// </summary>
        private object locker = new object();

        private bool? _isUseBanners = true;

        /// <summary>
        /// Raised by the IsDbOk setter with the new value; it is not filtered for changes, so
        /// repeated successes fire it each time.
        /// </summary>
        public event DbStateChangedEventHandler DbStateChanged;

        private bool _isDbOk;

        public bool IsDbOk
        {
            get { return _isDbOk; }
            // Handlers run synchronously on the thread that sets this, so in GetEventCaptions they
            // run inside the lock, and in the awaiting methods on whatever context the await
            // resumed on.
            set
            {
                _isDbOk = value;
                OnDbStateChanged(value);
            }
        }

        public DbWorker(string connectionString)
        {
            _connectionString = connectionString;
            // Building the context does not open a connection; a bad connection string surfaces at
            // the first query, where the catch turns it into IsDbOk = false.
            this._db = new dbDataContext(_connectionString);
        }

        #region Запросы

        #region Проверка доступа

        #region CheckLogin(string login, string password)

        /// <summary>
        /// Returns the first row from web_RulesGet for these credentials, or null when they match no
        /// row. A wrong login leaves IsDbOk true, so it is told apart from a database failure,
        /// which also returns null but makes IsDbOk false.
        /// </summary>
        public async Task<web_RulesGetResult> CheckLogin(string login, string password)
        {
            try
            {
                // FirstOrDefault runs the procedure and takes its first row; any further rows are
                // ignored.
                var rules = await Task<web_RulesGetResult>.Factory.StartNew(() =>
                {
                    lock (locker)
                    {
                        return _db.web_RulesGet(login, password).FirstOrDefault();
                    }
                });
                // Set only after the await completes, so a query that throws skips it and lands in
                // the catch.
                IsDbOk = true;
                return rules;
            }
            catch (Exception )
            {
                IsDbOk = false;
                return null;
            }
        }

        #endregion

        #endregion

        #region Запросы

        #region GetDevices

        /// <summary>
        ///     Получает список устройств
        /// </summary>
        /// <returns>web_DeviceTreeGetResult</returns>
        public async Task<List<web_DeviceTreeGetResult>> GetDevices()
        {
            try
            {
                var devices = await Task<List<web_DeviceTreeGetResult>>.Factory.StartNew(() =>
                {
                    lock (locker)
                    {
                        // ToList materialises the rows inside the lock, so no query work is left
                        // to run outside it; ordering by ParentID puts devices with the same
                        // parent next to each other.
                        return _db.web_DeviceTreeGet().OrderBy(dev => dev.ParentID)
                                .ToList();
                    }
                });
                IsDbOk = true;
                return devices;
            }
            catch (Exception )
            {
                IsDbOk = false;
                return null;
            }
        }

        #endregion

        #region GetEventCaptions

        /// <summary>
        ///     Возвращает список событий
        /// </summary>
        /// <returns>lib_EventCaption</returns>
        public List<lib_EventCaption> GetEventCaptions()
        {
            try
            {
                // Unlike its neighbours this runs on the caller's thread and blocks it while
                // another query holds the lock.
                lock (locker)
                {
                    var eventCaptions = _db.lib_EventCaptions.ToList();

                    // Set inside the lock, so DbStateChanged handlers run while it is held; the
                    // lock is reentrant for the same thread.
                    IsDbOk = true;
                    return eventCaptions;
                }
            }
            catch (Exception )
            {
                IsDbOk = false;
                return null;
            }
        }

        #endregion

        #region GetGatesList

        /// <summary>
        ///     Возвращает список ворот
        /// </summary>
        /// <returns>lib_Gate</returns>
        public async Task<List<lib_Gate>> GetGatesList()
        {
            try
            {
                lock (locker)
                {
                    // Reloads every cached lib_Gate from the database, overwriting unsaved edits
                    // on them; without this the identity cache would hand back the old objects
                    // with their old values in the query below.
                    _db.Refresh(RefreshMode.OverwriteCurrentValues, _db.lib_Gates);
                }
                // The lock is released between the refresh and this read, so another method may
                // use the context in between.
                var gatesList = await Task<List<lib_Gate>>.Factory.StartNew(() =>
                {
                    lock (locker)
                    {
                        return _db.lib_Gates.ToList();
                    }
                });
                IsDbOk = true;
                return gatesList;
            }
            catch (Exception )
            {
                IsDbOk = false;
                return null;
            }
        }

        #endregion

        #region GetSerials

        /// <summary>
        ///     Возвращает список станций
        /// </summary>
        /// <returns>lib_Serial</returns>
        public async Task<List<lib_Serial>>
            GetSerials()
        {
            try
            {
                lock (locker)
                {
                    // Same refresh as in GetGatesList, applied to cached lib_Serial objects.
                    _db.Refresh(RefreshMode.OverwriteCurrentValues, _db.lib_Serials);
                }
                var serials = await Task<List<lib_Serial>>.Factory.StartNew(() =>
                {
                    lock (locker)
                    {
                        // Callers receive the refreshed tracked objects, so editing them changes
                        // what the context will submit next.
                        return _db.lib_Serials.ToList();
                    }
                });
                IsDbOk = true;
                return serials;
            }
            catch (Exception )
            {
                IsDbOk = false;
                return null;
            }
        }

        #endregion

        #region GetEvents

        /// <summary>
        ///     Возвращает список событий
        /// </summary>
        /// <param name="serialId">Идентификатор станции</param>
        /// <param name="startDate">Начальная дата</param>
        /// <param name="finishDate">Конечная дата</param>
        /// <returns>web_ComplexEventsGetResult</returns>
        public async Task<List<web_ComplexEventsGetResult>> GetEvents(int serialId,
            DateTime startDate,
            DateTime finishDate)
        {
            try
            {
                var result = await Task<List<web_ComplexEventsGetResult>>.Factory.StartNew(() =>
                {
                    lock (locker)
                    {
                        // With ?. a null procedure result returns null while IsDbOk is still set
                        // true, so callers must read IsDbOk to tell this from a failure.
                        return _db.web_ComplexEventsGet(serialId, startDate, finishDate)?.ToList();
                    }
                });

                IsDbOk = true;
                return result;
            }
            catch (Exception )
            {
                IsDbOk = false;
                return null;
            }
        }

        #endregion

        #region GetBooksOnline

        /// <summary>
        ///     Возвращает список книг в онлайне
        /// </summary>
        /// <param name="serialId">Идентификатор модуля</param>
        /// <returns>web_BooksOnlineGetResult</returns>
        public async Task<List<web_BooksOnlineGetResult>> GetBooksOnline(int serialId)
        {
            try
            {
                var result = await Task<List<web_BooksOnlineGetResult>>.Factory.StartNew(() =>
                {
                    lock (locker)
                    {
                        // Takes no date range, unlike the statistics queries: the procedure gets
                        // only the module's serialId.
                        return _db.web_BooksOnlineGet(serialId)?.ToList();
                    }
                });

                IsDbOk = true;
                return result;
            }
            catch (Exception )
            {
                IsDbOk = false;
                return null;
            }
        }

        #endregion

        #region GetSmartShelfStat

        /// <summary>
        ///     Возвращает список книг в умной полке
        /// </summary>
        /// <param name="serialId">Идентификатор станции</param>
        /// <param name="startDate">Начальная дата</param>
        /// <param name="finishDate">Конечная дата</param>
        /// <returns>web_SmartShelfStatGetResult</returns>
        public async Task<List<web_SmartShelfStatGetResult>> GetSmartShelfStat(int serialId,
            DateTime startDate,
            DateTime finishDate)
        {
            try
            {
                var result
                    = await Task<List<web_SmartShelfStatGetResult>>.Factory.StartNew(
                        () =>
                        {
                            lock (locker)
                            {
                                return _db.web_SmartShelfStatGet(serialId, startDate, finishDate)?.ToList();
                            }
                        });

                IsDbOk = true;
                return result;
            }
            catch (Exception )
            {
                IsDbOk = false;
                return null;
            }
        }

        #endregion

        #region GetSmartShelfReturnes

        /// <summary>
        ///     Возвращает список книг, возвращённых через умную полку
        /// </summary>
        /// <param name="serialId">Идентификатор станции</param>
        /// <param name="startDate">Начальная дата</param>
        /// <param name="finishDate">Конечная дата</param>
        /// <returns>web_SmartShelfReturnesGetResult</returns>
        public async Task<List<web_SmartShelfReturnesGetResult>> GetSmartShelfReturnes(int serialId,
            DateTime startDate,
            DateTime finishDate)
        {
            try
            {
                var result
                    = await Task<List<web_SmartShelfReturnesGetResult>>.Factory.StartNew(() =>
                    {
                        lock (locker)
                        {
                            return _db.web_SmartShelfReturnesGet(serialId, startDate, finishDate)?.ToList();
                        }
                    });

                IsDbOk = true;
                return result;
            }
            catch (Exception )
            {
                IsDbOk = false;
                return null;
            }
        }

        #endregion

        #region UpdateConfig

        /// <summary>
        ///     Обновляет настройку
        /// </summary>
        /// <param name="serialId">Идентификатор станции</param>
        /// <param name="param">Параметр</param>
        /// <returns>True если обновилась удачно</returns>
        public async Task<bool> UpdateConfig(int serialId, web_ConfigGetResult param)
        {
            try
            {
                var result
                    = await Task<int>.Factory.StartNew(() =>
                    {
                        // Even this single update takes the lock, since the context may be busy
                        // with another method's query on another thread.
                        lock (locker)
                        {
                            // The procedure's return value becomes result; a null param throws
                            // here inside the task, which the catch turns into false with IsDbOk
                            // false.
                            return
                                _db.web_ConfigUpdate(serialId, param.Section, param.KeyName,
                                    param.KeyValue);
                        }
                    });

                IsDbOk = true;
                // True only for a return value of 0; a return of 1 gives false with IsDbOk still
                // true, unlike a thrown error, which gives false with IsDbOk false.
                return result == 0;
            }
            catch (Exception )
            {
                IsDbOk = false;
                return false;
            }
        }

        #endregion

        #region GetModuleConfig

        /// <summary>
        ///     Возвращает список настроек модуля
        /// </summary>
        /// <param name="serialId">Идентификатор станции</param>
        /// <returns>web_ConfigGetResult</returns>
        public async Task<List<web_ConfigGetResult>> GetModuleConfig(int serialId)
        {
            try
            {
                var result
                    = await Task<List<web_ConfigGetResult>>.Factory.StartNew(() =>
                    {
                        lock (locker)
                        {
                            // Each row carries the Section, KeyName and KeyValue fields that
                            // UpdateConfig sends back.
                            return _db.web_ConfigGet(serialId)?.ToList();
                        }
                    });

                IsDbOk = true;
                return result;
            }
            catch (Exception )
            {
                IsDbOk = false;
                return null;
            }
        }

        #endregion

        #region GetSelfStationStat

        /// <summary>
        ///     Возвращает список книг, выданных через книгомат
        /// </summary>
        /// <param name="serialId">Идентификатор станции</param>
        /// <param name="startDate">Начальная дата</param>
        /// <param name="finishDate">Конечная дата</param>
        /// <returns>web_SelfStationStatGetResult</returns>
        public async Task<List<web_SelfStationStatGetResult>> GetSelfStationStat(int serialId,
            DateTime startDate,
            DateTime finishDate)
        {
            try
            {
                var result
                    = await Task<List<web_SelfStationStatGetResult>>.Factory.StartNew(() =>
                    {
                        lock (locker)
                        {
                            // Both dates are passed unchanged; any ordering of startDate and
                            // finishDate is left to the procedure.
                            return _db.web_SelfStationStatGet(serialId, startDate, finishDate)?.ToList();
                        }
                    });

                IsDbOk = true;
                return result;
            }
            catch (Exception )
            {
                IsDbOk = false;
                return null;
            }
        }

        #endregion

        #region GetReturnStationStat

        /// <summary>
        ///     Возвращает список книг, которые были приняты через книгоприем
        /// </summary>
        /// <param name="serialId">Идентификатор станции</param>
        /// <param name="startDate">Начальная дата</param>
        /// <param name="finishDate">Конечная дата</param>
        /// <returns>web_ReturnStationStatGetResult</returns>
        public async Task<List<web_ReturnStationStatGetResult>> GetReturnStationStat(int serialId,
            DateTime startDate,
            DateTime finishDate)
        {
            try
            {
                var result
                    = await Task<List<web_ReturnStationStatGetResult>>.Factory.StartNew(() =>
                    {
                        lock (locker)
                        {
                            return _db.web_ReturnStationStatGet(serialId, startDate, finishDate)?.ToList();
                        }
                    });

                IsDbOk = true;
                return result;
            }
            catch (Exception )
            {
                IsDbOk = false;
                return null;
            }
        }

        #endregion

        #region GetGateStat

        /// <summary>
        /// Возвращает статистику по воротам
        /// </summary>
        /// <param name="gateId">Идентификатор устройства</param>
        /// <param name="startDate">Начальная дата</param>
        /// <param name="finishDate">Конечная дата</param>
        /// <returns>web_GateStatGetResult</returns>
        public async Task<List<web_GateStatGetResult>> GetGateStat(int gateId,
            DateTime startDate,
            DateTime finishDate)
        {
            try
            {
                var result
                    = await Task<List<web_GateStatGetResult>>.Factory.StartNew(() =>
                    {
                        lock (locker)
                        {
                            // The first argument is a gate's id, not a station's serialId as in
                            // the methods above.
                            return _db.web_GateStatGet(gateId, startDate, finishDate)?.ToList();
                        }
                    });

                IsDbOk = true;
                return result;
            }
            catch (Exception )
            {
                IsDbOk = false;
                return null;
            }
        }

        #endregion

        #region GetGateAlarms

        /// <summary>
        /// Возвращает статистику игноров ворот
        /// </summary>
        /// <param name="gateId">Идентификатор ворот</param>
        /// <param name="startDate">Начальная дата</param>
        /// <param name="finishDate">Конечная дата</param>
        /// <returns>web_GateAlarmsGetResult</returns>
        public async Task<List<web_GateAlarmsGetResult>> GetGateAlarms(int gateId,
            DateTime startDate,
            DateTime finishDate)
        {
            try
            {
                var result
                    = await Task<List<web_GateAlarmsGetResult>>.Factory.StartNew(() =>
                    {
                        lock (locker)
                        {
                            return _db.web_GateAlarmsGet(gateId, startDate, finishDate)?.ToList();
                        }
                    });

                IsDbOk = true;
                return result;
            }
            catch (Exception )
            {
                IsDbOk = false;
                return null;
            }
        }

        #endregion

        #region GetGateAlarmsList

        /// <summary>
        /// Возвращает список игноров ворот
        /// </summary>
        /// <param name="gateId">Идентификатор ворот</param>
        /// <param name="startDate">Начальная дата</param>
        /// <param name="finishDate">Конечная дата</param>
        /// <returns>web_GetAlarmsListResult</returns>
        public async Task<List<web_GetAlarmsListResult>> GetGateAlarmsList(int gateId,
            DateTime startDate,
            DateTime finishDate)
        {
            try
            {
                var result
                    = await Task<List<web_GetAlarmsListResult>>.Factory.StartNew(() =>
                    {
                        List<web_GetAlarmsListResult> list = new List<web_GetAlarmsListResult>();
                        
                        lock (locker)
                        {
                            // Materialised inside the lock; the filtering below works on the
                            // in-memory list, so it runs without the lock.
                            list = _db.web_GetAlarmsList(gateId, startDate, finishDate)?.ToList();
                        }

                        // App.ShowAdditionalGateStat is read on the pool thread at query time;
                        // when false only rows with a nonzero Eas are kept, e.g. rows with Eas 0,
                        // 0, 3 leave one row. A null list stays null through ?.
                        if (!App.ShowAdditionalGateStat)
                        {
                            list = list?.Where(d => d.Eas != 0).ToList();
                        }

                        return list;

                    });

                IsDbOk = true;
                return result;
            }
            catch (Exception )
            {
                IsDbOk = false;
                return null;
            }
        }

        #endregion

        #region GetBanners

        /// <summary>
        /// Возвращает список баннеров
        /// </summary>
        /// <returns>lib_Banner</returns>
        public async Task<List<lib_Banner>> GetBanners()
        {
            try
            {
                var banners
                    = await Task<List<lib_Banner>>.Factory.StartNew(() =>
                    {
                        lock (locker)
                        {
                            // No Refresh here, so banners already cached by the context come back
                            // as the same objects with the values they already hold.
                            return _db.lib_Banners.ToList();
                        }
                    });

                IsDbOk = true;
                return banners;
            }
            catch (Exception )
            {
                IsDbOk = false;
                return null;
            }
        }

        #endregion

        #endregion

        #endregion

        #region Обновление

        #region AddUpdateGate(lib_Gate gate)
        /// <summary>
        /// Добавляет или обновляет точку прохода
        /// </summary>
        /// <param name="gate">Точка прохода</param>
        /// <returns>True - если все хорошо</returns>
        public async Task<bool> AddUpdateGate(lib_Gate gate)
        {
            try
            {
                await Task.Factory.StartNew(() =>
                {
                    lock (locker)
                    {
                        // An ID of 0 marks a new gate, which is inserted whole; the passed object
                        // is then tracked by the context.
                        if (gate.ID == 0)
                        {
                            // InsertOnSubmit only queues the row; nothing reaches the database
                            // until SubmitChanges below.
                            _db.lib_Gates.InsertOnSubmit(gate);
                        }
                        else
                        {
                            // For an existing ID only Caption and ConfigString are copied onto the
                            // stored row; other fields of the argument are ignored. If no row has
                            // this ID nothing is changed and the method still returns true.
                            lib_Gate g = _db.lib_Gates.FirstOrDefault(b => b.ID == gate.ID);

                            if (g != null)
                            {
                                g.Caption = gate.Caption;
                                g.ConfigString = gate.ConfigString;
                            }
                        }
                        // SubmitChanges sends every pending change in the shared context, not just
                        // this gate's.
                        _db.SubmitChanges();
                    }
                });
                IsDbOk = true;
                return true;
            }
            catch (Exception ex)
            {
                IsDbOk = false;
                return false;
            }
        }
        #endregion

        #region AddUpdateBanner(lib_Banner banner)

        /// <summary>
        /// Добавляет или обновляет баннер
        /// </summary>
        /// <param name="banner">Баннер</param>
        /// <returns>True - если все хорошо</returns>
        public async Task<bool> AddUpdateBanner(lib_Banner banner)
        {
            try
            {
                await Task.Factory.StartNew(() =>
                {
                    lock (locker)
                    {
                        // Same scheme as AddUpdateGate: ID 0 inserts the whole banner; otherwise
                        // only the two show dates are copied, and an unknown ID changes nothing
                        // yet returns true.
                        if (banner.ID == 0)
                        {
                            _db.lib_Banners.InsertOnSubmit(banner);
                        }
                        else
                        {
                            // The passed banner is not attached; the stored row b is what gets
                            // edited and submitted.
                            lib_Banner b = _db.lib_Banners.FirstOrDefault(k => k.ID == banner.ID);

                            if (b != null)
                            {
                                b.StartShowDate = banner.StartShowDate;
                                b.EndShowDate = banner.EndShowDate;
                            }
                        }
                        _db.SubmitChanges();
                    }
                });
                IsDbOk = true;
                return true;
            }
            catch (Exception ex)
            {
                IsDbOk = false;
                return false;
            }
        }
        #endregion

        #region DeleteBanner(lib_Banner b)

        /// <summary>
        /// Удаляет баннер
        /// </summary>
        /// <param name="b">Баннер</param>
        /// <returns>True - если все хорошо</returns>
        public async Task<bool> DeleteBanner(lib_Banner b)
        {
            try
            {
                await Task.Factory.StartNew(() =>
                {
                    lock (locker)
                    {
                        // DeleteOnSubmit needs b to be an entity this context tracks, such as one
                        // from GetBanners; a detached object throws, which the catch turns into
                        // false with IsDbOk false.
                        _db.lib_Banners.DeleteOnSubmit(b);
                        // Like the other writes, the delete is submitted together with any other
                        // pending changes in the context.
                        _db.SubmitChanges();
                    }
                });
                IsDbOk = true;
                return true;
            }
            catch (Exception ex)
            {
                IsDbOk = false;
                return false;
            }
        }
        #endregion

        #region UpdateModuleName(int serialId, string name)

        /// <summary>
        /// Обновляет имя модуля
        /// </summary>
        /// <param name="serialId">Идентификатор модуля</param>
        /// <param name="name">Новое имя</param>
        public async Task<bool> UpdateModuleName(int serialId, string name)
        {
            try
            {
                await Task.Factory.StartNew(() =>
                {
                    lock (locker)
                    {
                        // The procedure's return value is discarded; success means only that no
                        // exception was thrown.
                        _db.web_ItemNameUpdate(serialId, name);
                    }
                });
                IsDbOk = true;
                return true;
            }
            catch (Exception ex)
            {
                IsDbOk = false;
                return false;
            }
        }
        #endregion

        #endregion

        #region Private methods

        #region OnDbStateChanged
        /// <summary>
        /// Single raise point for DbStateChanged, called only from the IsDbOk setter.
        /// </summary>
        private void OnDbStateChanged(bool isConnected)
        {
            // With no subscribers nothing happens; the event carries only the new bool.
            DbStateChanged?.Invoke(isConnected);
        }
        #endregion
        #endregion
    }
}
