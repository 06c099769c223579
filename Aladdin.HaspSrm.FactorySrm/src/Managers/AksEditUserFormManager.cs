/*
 * Runs one modal user dialog in two modes, creating a new account or editing an existing one, and
 * also runs yes/no confirmations that lock or unlock an account. Before each show, the form is
 * filled from the given user, or blanked for null, and then gets the full role list, the vendor
 * batch list and the distribution channel list from the database object in the application
 * context. OK on the form raises OkButtonClick, and either the create handler or the edit handler
 * is subscribed to it only while ShowDialog runs. That handler validates the form, copies its
 * values into a user, attaches the checked roles and batches, and writes the user to the server.
 * The user being edited reaches the handler through _editedUser, and its plain fields are saved in
 * _userBackup so they can be put back when the server rejects the write.
 */
namespace Aladdin.HaspSrm.FactorySrm.Managers
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.XtraTreeList.Nodes;

    using Aladdin.HaspSrm.FactorySrm.Forms;
    using Aladdin.HaspSrm.FactorySrm.Utilities;
    using Aladdin.VendorCenter.FactoryDB;


    /// <summary>
    /// Форма создания/редактирования пользователя
    /// </summary>
    public class AksEditUserFormManager : AksFormManager
    {
        /// <summary>
        /// Редактируемый пользователь
        /// </summary>
        private IUser _editedUser;

        /// <summary>
        /// Сохраненное состояние пользователя до изменения
        /// </summary>
        private IUser _userBackup;

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="AksEditUserFormManager"/>.
        /// Установить описатель формы на создание нового пользователя
        /// </summary>
        /// <param name="inApplicationContext">Данные о контексте приложения.</param>
        public AksEditUserFormManager(MainAppContext inApplicationContext)
            :base (inApplicationContext, new AksEditUserForm())
        {
        }

        #region Методы создания, редактирования, обсолетации и восстановления пользователя
        /// <summary>
        /// Создание нового пользователя. Формат для создания нового пользователя
        /// </summary>
        /// <returns>Результат выполнения диалоговой формы (задел на будущее)</returns>
        public DialogResult ShowCreateNewUser()
        {
            DialogResult result = DialogResult.None;
            // The manager holds a single form instance given to the base constructor. If the cast
            // fails, nothing is shown and None is returned.
            AksEditUserForm form = _managedForm as AksEditUserForm;
            if (null != form)
            {
                // The handler is attached only around the modal call. Detaching it after
                // ShowDialog returns stops the create handler from firing when the same form is
                // later opened for editing.
                form.OkButtonClick += FormCreateNewOkButtonClick;
                // Passing null gives a blank form with the new-user title and editable password
                // fields.
                result = ShowUserForm(null);
                // Removal runs after ShowDialog has returned, so by then the OK handler has
                // finished with this dialog.
                form.OkButtonClick -= FormCreateNewOkButtonClick;
            }
            return result;
        }


        /// <summary>
        /// Редактирование пользователя. Формат для редактирования данных о пользователе
        /// </summary>
        /// <param name="inUser">Пользователь для редактирования (удаленный на сервере)</param>
        /// <returns>Результат выполнения диалоговой формы (задел на будущее)</returns>
        public DialogResult ShowEditUser(IUser inUser)
        {
            DialogResult result = DialogResult.None;
            AksEditUserForm form = _managedForm as AksEditUserForm;
            if (null != form)
            {
                // The edit OK handler reads the user from this field, so it must be set before the
                // dialog opens. It is cleared afterwards so that a later create or edit cannot act
                // on this user.
                _editedUser = inUser;
                form.OkButtonClick += FormEditOkButtonClick;
                // The form is filled from this user, showing the stored password with the password
                // fields not editable.
                result = ShowUserForm(inUser);
                form.OkButtonClick -= FormEditOkButtonClick;
                _editedUser = null;
            }
            return result;
        }

        /// <summary>
        /// Обсолетация пользователя
        /// </summary>
        /// <param name="inUser">Пользователь на обсолетацию</param>
        /// <returns>Результат выполнения диалоговой формы (задел на будущее)</returns>
        public DialogResult ShowObsoleteUser(IUser inUser)
        {
            DialogResult result = DialogResult.None;
            string resourceTitle = GetResourcesString(HaspSrmStringID.USERS_Title_Obsotete_User);
            string resourceQuestion = GetResourcesString(HaspSrmStringID.USERS_Obsolete_User_Question);
            string resourceError = GetResourcesString(HaspSrmStringID.USERS_Obsolete_User_Error);
            // A null user returns None without asking anything or touching the server.
            if (null != inUser)
            {
                string titleString = AksToolbox.GetApplicationMessageBoxTitle(resourceTitle);
                // The question resource is a format string whose first placeholder receives the
                // user name.
                result = MessageBox.Show(string.Format(resourceQuestion, inUser.UserName),
                                         titleString, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Only Yes leads to a write. No is returned as it is and the user object is left
                // unchanged.
                if (DialogResult.Yes == result)
                {
                    inUser.Locked = true;
                    // The update takes the user by reference. Because inUser is a value parameter,
                    // any replacement made through ref only changes this method's copy, not the
                    // caller's variable.
                    FdbReturnCode fdbResult = _appContext.ContextInfo.HaspSrmDB.HaspUpdateUser(ref inUser);
                    if (FdbReturnCode.HASP_STATUS_OK != fdbResult)
                    {
                        // The database status is mapped to the application's result code before
                        // the message is shown, so the shared error text for that code is used.
                        FactorySrmResult resultCode = FactorySrmResultMapper.Translate(fdbResult);
                        ShowErrorMsg(resultCode, resourceTitle, resourceError);
                    }
                }
            }
            // The answer to the question is returned whatever the outcome of the server write.
            return result;
        }

        /// <summary>
        /// Восстановление пользователя
        /// </summary>
        /// <param name="inUser">Пользователь на восстановление</param>
        /// <returns>Результат выполнения диалоговой формы (задел на будущее)</returns>
        public DialogResult ShowUnObsoleteUser(IUser inUser)
        {
            DialogResult result = DialogResult.None;
            string resourceTitle = GetResourcesString(HaspSrmStringID.USERS_Title_Restore_User);
            string resourceQuestion = GetResourcesString(HaspSrmStringID.USERS_Restore_User_Question);
            string resourceError = GetResourcesString(HaspSrmStringID.USERS_Restore_User_Error);
            if (null != inUser)
            {
                string titleString = AksToolbox.GetApplicationMessageBoxTitle(resourceTitle);
                result = MessageBox.Show(string.Format(resourceQuestion, inUser.UserName),
                                         titleString, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (DialogResult.Yes == result)
                {
                    // Same path as the lock above, except that the flag is cleared before the user
                    // is sent back.
                    inUser.Locked = false;
                    FdbReturnCode fdbResult = _appContext.ContextInfo.HaspSrmDB.HaspUpdateUser(ref inUser);
                    if (FdbReturnCode.HASP_STATUS_OK != fdbResult)
                    {
                        var resultCode = FactorySrmResultMapper.Translate(fdbResult);
                        ShowErrorMsg(resultCode, resourceTitle, resourceError);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Отображения диалоговой формы для пользователя
        /// </summary>
        /// <param name="inUser">Пользователя для редактирования. Если равен null, то создаем нового пользователя</param>
        /// <returns>Результат выполнения диалоговой формы (задел на будущее)</returns>
        private DialogResult ShowUserForm(IUser inUser)
        {
            DialogResult result = DialogResult.Cancel;
            AksEditUserForm form = _managedForm as AksEditUserForm;
            if (null != form)
            {
                // The form must be refilled before every show. The same instance is reused and
                // would otherwise keep the previous user's fields, roles and batches.
                UpdateFormByData(inUser);
                // ShowDialog blocks until the dialog closes, and the OK handler subscribed by the
                // caller runs inside this call.
                result = form.ShowDialog();
            }
            return result;
        }
        #endregion

        #region Методы обновления формы информацией о пользователе

        /// <summary>
        /// Обновление формы данными о пользователе для редактирования
        /// </summary>
        /// <param name="user">Данные о пользователе</param>
        private void UpdateFormByData(IUser user)
        {
            var form = _managedForm as AksEditUserForm;
            if (null != form)
            {
                // обновляем заголовки
                string titleEdit = GetResourcesString(HaspSrmStringID.USERS_Title_Edit_User);
                string titleNew = GetResourcesString(HaspSrmStringID.USERS_Title_New_User);

                // A null user means create mode and a non-null user means edit mode. This same
                // test picks the title, the field values and whether the password can be changed.
                if (null != user)
                {
                    form.Text = titleEdit;

                    form.UserName = user.UserName;
                    form.UserFullName = user.FullName;
                    // The confirm box is left empty while the stored password fills the password
                    // box. This passes validation because a non-editable password is accepted
                    // without comparing the two boxes.
                    form.UserPassword = user.Password;
                    form.UserConfirmPassword = string.Empty;
                    form.Email = user.EMail;
                    form.Description = user.Description;

                    // при редактировании пользователя нельзя менять пароль
                    form.SetUserPasswordEditable(false);
                }
                else
                {
                    form.Text = titleNew;

                    // Every field is reset to empty because the form instance keeps whatever the
                    // previous show left in it.
                    form.UserName = string.Empty;
                    form.UserFullName = string.Empty;
                    form.UserPassword = string.Empty;
                    form.UserConfirmPassword = string.Empty;
                    form.Email = string.Empty;
                    form.Description = string.Empty;

                    // при создании пользователя можно менять пароль
                    form.SetUserPasswordEditable(true);
                }

                // обновляем данные о ролях
                UpdateFormRolesByData(user);
                // обновляем данные о пакетах
                UpdateFormBatchesByData(user);

                //обновляем данные о каналах распространения
                UpdateFormDistributionChannelsByData(user);
            }
        }

        /// <summary>
        /// Decides from the channel list and the context flag whether the channel picker is
        /// enabled, and switches the form between system-user and channel-user mode. When the list
        /// could not be loaded and is null, the form's channel state is left as it was.
        /// </summary>
        private void UpdateFormDistributionChannelsByData(IUser user)
        {
            var form = _managedForm as AksEditUserForm;
            if (null != form)
            {
                // пробуем получить все каналы распространения
                var dstibChannels = LoadDistributionChannels();

                // если сервер вернул ошибку -> отключаем возможность работать с каналами распространения
                // есть каналы, но доступна только системная лицензия (или успешно закончилась DC-lic) -> отключаем возможность работать с каналами распространения
                // есть каналы, отключаем системную лицензию(или DC-lic не закончилась, или успешно обновлена) -> разрешаем работать с каналами распространения
                if (null != dstibChannels)
                {
                    // Worked case: three channels, all obsolete, make the second test true, so the
                    // picker is disabled even when the context enables channels. A channel user
                    // still gets the list with its own channel selected. A new or system user gets
                    // system mode with no list filled.
                    if (dstibChannels.Count == 0 // нет каналов доступных
                        || AllChannelsAreObsolete(dstibChannels) // все каналы обсолетны
                        || !_appContext.ContextInfo.DistributionChannelsEnabled) // системная лицензия
                    {
                        // отключаем доступность каналов распространения
                        if (user == null || user.Type == UserType.System)
                        {
                            // только для системного пользователя
                            form.SetSystemUserMode();
                        }
                        else if (user.Type == UserType.DistributionChannel)
                        {
                            PopulateDCList(form, dstibChannels, user.DistributionChannelID);
                            form.SetDCUserMode();
                        }
                        // The early return skips the enabling branch below.
                        form.SetDCAviability(false);
                        return;
                    }
                    
                    // Reaching this line means the list is non-empty and channels are enabled, so
                    // this condition always holds here.
                    if (dstibChannels.Count > 0 && _appContext.ContextInfo.DistributionChannelsEnabled)
                    {
                        // включаем доступность каналов распространения
                        if (user == null || user.Type == UserType.System)
                        {
                            // только для системного пользователя
                            PopulateDCList(form, dstibChannels, 0);
                            // In the enabled case a new or system user gets the list with ID 0,
                            // which selects the prompt entry.
                            form.SetSystemUserMode();
                        }
                        else if (user.Type == UserType.DistributionChannel)
                        {
                            PopulateDCList(form, dstibChannels, user.DistributionChannelID);
                            form.SetDCUserMode();
                        }
                        form.SetDCAviability(true);
                    }
                }
            }
        }

        /// <summary>
        /// Проверка, что все каналы распространения обсолетны
        /// </summary>
        private static bool AllChannelsAreObsolete(System.Collections.Generic.IEnumerable<IDistributionChanel> channels)
        {
            // An empty sequence yields true. In the caller the count test comes first in the OR
            // chain, so an empty list never reaches this loop from there.
            foreach (var channelInfo in channels)
                if (channelInfo.Status != StatusType.Obsolete)
                    return false;
            return true;
        }

        /// <summary>
        /// Для заполнения списка каналов распространения в окне
        /// </summary>
        private static void PopulateDCList(AksEditUserForm form, System.Collections.Generic.IEnumerable<IDistributionChanel> channels, int userDistributionChannelID)
        {
            // The prompt entry goes first and is selected when the given ID is 0, which means no
            // channel. It carries no channel object.
            form.BeginAddDistributionChannels();
            // Пустой элемент
            form.AddDistributionChannel(userDistributionChannelID == 0, 
                    GetResourcesString(HaspSrmStringID.USERS_DC_List_Prompt), false, null);
            // все каналы
            foreach (var channelInfo in channels)
            {
                // Example: given ID 5 and channels 3, 5 and 7, only channel 5 is selected and the
                // prompt is not. Obsolete channels are still listed, with the third argument set.
                form.AddDistributionChannel(userDistributionChannelID == channelInfo.ID,
                    channelInfo.Name, channelInfo.Status == StatusType.Obsolete, channelInfo);
            }
        }

        /// <summary>
        /// Подгрузка каналов распространения
        /// </summary>
        private System.Collections.Generic.List<IDistributionChanel> LoadDistributionChannels()
        {
            System.Collections.Generic.List<IDistributionChanel> channels;
            // The out list is returned as it is, and the caller treats null as a failed load.
            _appContext.ContextInfo.HaspSrmDB.HaspGetDistributionChanels(_appContext.ContextInfo.AllVendors, false, out channels);
            return channels;
        }

        /// <summary>
        /// Обновление формы данными о ролях пользователя для редактирования
        /// </summary>
        /// <param name="inUser">Данные о пользователе</param>
        private void UpdateFormRolesByData(IUser inUser)
        {
            var form = _managedForm as AksEditUserForm;
            if (null != form)
            {
                // добавляем данные о ролях пользователя
                System.Collections.Generic.List<IRole> roles;
                // If the call gives null or an empty list, the role list on the form is not
                // touched.
                _appContext.ContextInfo.HaspSrmDB.HaspGetAllRoles(out roles);
                if ((null != roles) && (roles.Count > 0))
                {
                    form.ClearAllRoles();
                    form.BeginAddRoles();
                    System.Collections.Generic.List<IRole> userRoles = null;
                    if (null != inUser)
                    {
                        userRoles = inUser.Roles;
                    }
                    // A new user counts as a system user, which matches the type it gets unless
                    // channel mode is chosen on the form.
                    bool isSysUser =  ((null == inUser) || (UserType.System == inUser.Type));
                    foreach (var roleInfo in roles)
                    {
                        bool active = false;
                        if (userRoles != null)
                        {
                            // Membership is matched by role ID, so the user's role objects and the
                            // full list's objects need not be the same instances.
                            foreach (var userRole in userRoles)
                            {
                                if (userRole.ID == roleInfo.ID)
                                {
                                    active = true;
                                    break;
                                }
                            }
                        }
                        // The second argument is the role ID less one, so ID 1 is passed as 0. The
                        // text is looked up by role ID, and the role object is attached as the
                        // item so the save path can cast it back.
                        form.AddRole(isSysUser, roleInfo.ID-1, ServerSideTextStrings.GetRoleDescriptionString(roleInfo.ID), active, roleInfo);
                    }
                    form.EndAddRoles();
                }
            }
        }

        /// <summary>
        /// Обновление формы данными о пакетах пользователя для редактирования
        /// </summary>
        /// <param name="inUser">Данные о пользователе</param>
        private void UpdateFormBatchesByData(IUser inUser)
        {
            var form = _managedForm as AksEditUserForm;
            if (null != form)
            {
                // добавляем данные об экзмемплярах разрешенных производителей
                System.Collections.Generic.List<IVendor> batches;
                // If the vendor query fails, the vendor list already held in the context is used
                // instead.
                FdbReturnCode result = _appContext.ContextInfo.HaspSrmDB.HaspGetVendors(out batches);
                if (FdbReturnCode.HASP_STATUS_OK != result)
                {
                    batches = _appContext.ContextInfo.AllVendors;
                }


                // A null or empty batch list leaves the form's batch list untouched.
                if ((null != batches) && (batches.Count > 0))
                {
                    form.ClearAllBatches();
                    form.BeginAddBatches();
                    System.Collections.Generic.List<IVendor> userBatches = null;
                    if (null != inUser)
                    {
                        userBatches = inUser.Vendors;
                    }
                    bool isSysUser = ((null == inUser) || (UserType.System == inUser.Type));
                    foreach (var batch in batches)
                    {
                        bool active = false;
                        if (userBatches != null)
                        {
                            foreach (var userBatch in userBatches)
                            {
                                // Batches are matched by vendor ID, not by object identity.
                                if (userBatch.VendorID == batch.VendorID)
                                {
                                    active = true;
                                    break;
                                }
                            }
                        }
                        // A batch is shown checked only when the user has it and is a system user,
                        // so a channel user's batches all start unchecked.
                        form.AddBatch(batch.Name, batch.BatchCode, active && isSysUser, batch);
                    }
                    form.EndAddBatches();
                }
            }
        }
        #endregion

        #region Методы обновления информства в пользователе и проверки формы

        /// <summary>
        /// Обновление данных о пользователе т формы
        /// </summary>
        /// <param name="refUser">Пользователь для обновления</param>
        private void UpdateUserDataByForm(IUser refUser)
        {
            AksEditUserForm form = _managedForm as AksEditUserForm;
            if (null != form)
            {
                // The type is taken from the form's current mode, not from the type stored on the
                // user.
                UserType userType = (form.IsDCUser() ? UserType.DistributionChannel : UserType.System);
                // A fresh object from the database object holds the backup, so the saved values
                // are not the edited object itself.
                _userBackup = _appContext.ContextInfo.HaspSrmDB.HaspGetNewUser();

                // The cast yields null whenever the selected entry is not a channel object.
                var channel = form.GetDistributionChannelID() as IDistributionChanel;

                // If no fresh object is returned, _userBackup stays null and a later restore does
                // nothing.
                if (null != _userBackup)
                {
                    // Only the plain fields are saved. Roles and vendors are not part of the
                    // backup.
                    _userBackup.UserName = refUser.UserName;
                    _userBackup.FullName = refUser.FullName;
                    _userBackup.Password = refUser.Password;
                    _userBackup.Locked = refUser.Locked;
                    _userBackup.EMail = refUser.EMail;
                    _userBackup.Description = refUser.Description;
                    _userBackup.Type = refUser.Type;
                    _userBackup.DistributionChannelID = refUser.DistributionChannelID;
                }
                refUser.UserName = form.UserName;
                refUser.FullName = form.UserFullName;
                // In edit mode the password box is not editable, so this writes back the password
                // the form was filled with.
                refUser.Password = form.UserPassword;
                refUser.EMail = form.Email;
                refUser.Description = form.Description;
                refUser.Type = userType;
                // The channel ID changes only for a channel user with a channel selected.
                // Switching to system mode leaves the earlier ID on the object.
                if (form.IsDCUser() && channel != null)
                {
                    refUser.DistributionChannelID = channel.ID;
                }
            }
        }

        /// <summary>
        /// Обновление данных о пользователе с сохраненного состояния бэкапа
        /// </summary>
        /// <param name="refUser">Пользователь для обновления</param>
        private void UpdateUserDataByBackup(IUser refUser)
        {
            // With no backup, the user keeps the values copied from the form.
            if (null != _userBackup)
            {
                refUser.UserName = _userBackup.UserName;
                refUser.FullName = _userBackup.FullName;
                refUser.Password = _userBackup.Password;
                refUser.Locked = _userBackup.Locked;
                refUser.EMail = _userBackup.EMail;
                refUser.Description = _userBackup.Description;
                refUser.Type = _userBackup.Type;
                refUser.DistributionChannelID = _userBackup.DistributionChannelID;
            }
        }

        /// <summary>
        /// Обновление данных о ролях пользователя данными с формы
        /// </summary>
        /// <param name="form">Форма работы с пользователем</param>
        /// <param name="refUser">Данные о пользователе на сервере</param>
        private FdbReturnCode UpdateUserRolesDataByForm(AksEditUserForm form, ref IUser refUser)
        {
            // The result starts as OK, so a form with no checked roles counts as success here.
            FdbReturnCode result = FdbReturnCode.HASP_STATUS_OK;
            ItemInfo[] roles = null;

            if (null != form)
            {
                roles = form.GetRoles();
            }

            if ((null != roles) && (roles.Length > 0))
            {
                for (int i = 0; i < roles.Length; i++)
                {
                    var role = roles[i];
                    if ((null != role) && (role.Active))
                    {
                        // The item attached when the list was filled is cast back to a role and
                        // added to the user through the database object, by reference.
                        result = _appContext.ContextInfo.HaspSrmDB.HaspAddRoleToUser(role.Item as IRole, ref refUser);
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Обновление данных о пакетах пользователя данными с формы
        /// </summary>
        /// <param name="form">Форма работы с пользователем</param>
        /// <param name="refUser">Данные о пользователе на сервере</param>
        private FdbReturnCode UpdateUserBatchesDataByForm(AksEditUserForm form, ref IUser refUser)
        {
            FdbReturnCode result = FdbReturnCode.HASP_STATUS_OK;
            ItemInfo[] batches = null;

            if (null != form)
            {
                batches = form.GetBatches();
            }

            if ((null != batches) && (batches.Length > 0))
            {
                for (int i = 0; i < batches.Length; i++)
                {
                    var batch = batches[i];
                    if ((null != batch) && (batch.Active))
                    {
                        // Each checked batch's item is cast back to a vendor and added to the user
                        // by reference, just as roles are.
                        result = _appContext.ContextInfo.HaspSrmDB.HaspAddVendorToUser(batch.Item as IVendor, ref refUser);
                    }
                }
            }
            return result;
        }

        #endregion

        #region Методы проверки введенных данных в форму

        /// <summary>
        /// Проверка выбранных ролей для пользователя в форме
        /// </summary>
        /// <param name="form">Форма работы с пользователем</param>
        /// <returns>Результат проверки</returns>
        private static FactorySrmResult IsRolesInFormValid(AksEditUserForm form)
        {
            // The result starts as the no-roles failure and turns OK at the first checked role. A
            // null or empty list stays a failure.
            FactorySrmResult result = FactorySrmResult.BSAPP_DATAVALIDATION_USER_NO_ROLES;
            ItemInfo[] roles = null;
            if (null != form)
            {
                roles = form.GetRoles();
            }

            if ((null != roles) && (roles.Length > 0))
            {
                for (int i = 0; i < roles.Length; i++)
                {
                    var role = roles[i];
                    if ((null != role) && (role.Active))
                    {
                        result = FactorySrmResult.BSAPP_DATAVALIDATION_USER_OK;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Проверка выбранных пакетов для пользователя в форме
        /// </summary>
        /// <param name="form">Форма работы с пользователем</param>
        /// <returns>Результат проверки</returns>
        private static FactorySrmResult IsBatchesInFormValid(AksEditUserForm form)
        {
            // The result starts as the no-batches failure and turns OK at the first checked batch.
            // A null or empty list stays a failure.
            FactorySrmResult result = FactorySrmResult.BSAPP_DATAVALIDATION_USER_NO_BATCHES;
            ItemInfo[] batches = null;
            if (null != form)
            {
                batches = form.GetBatches();
            }

            if ((null != batches) && (batches.Length > 0))
            {
                for (int i = 0; i < batches.Length; i++)
                {
                    var batch = batches[i];
                    if ((null != batch) && (batch.Active))
                    {
                        result = FactorySrmResult.BSAPP_DATAVALIDATION_USER_OK;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Проверка пароля пользователя в форме
        /// </summary>
        /// <returns>Результат проверки</returns>
        private FactorySrmResult IsUserPasswordValid()
        {
            FactorySrmResult result = FactorySrmResult.BSAPP_DATAVALIDATION_USER_INVALID_PASSWORD;
            AksEditUserForm form = _managedForm as AksEditUserForm;
            if (null != form)
            {
                // информация о пароле проверяется только при уже пустом или редактируемом пароле
                if (!form.IsUserPasswordEditable())
                {
                    result = FactorySrmResult.BSAPP_DATAVALIDATION_USER_OK;
                }
                else
                {
                    if ((form.UserPassword.Length > 0) && (form.UserConfirmPassword == form.UserPassword))
                    {
                        result = FactorySrmResult.BSAPP_DATAVALIDATION_USER_OK;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Проверка имени клиента в форме
        /// </summary>
        /// <returns>Результат проверки</returns>
        private FactorySrmResult IsUserFullnameValid()
        {
            FactorySrmResult result = FactorySrmResult.BSAPP_DATAVALIDATION_USER_INVALID_USERNAME;
            AksEditUserForm form = _managedForm as AksEditUserForm;
            // The check looks only at the user name box and passes for any non-empty text.
            if ((null != form) && (form.UserName.Length > 0))
            {
                result = FactorySrmResult.BSAPP_DATAVALIDATION_USER_OK;
            }
            return result;
        }

        /// <summary>
        /// Проверка электронной почты клиента в форме
        /// </summary>
        /// <returns>Результат проверки</returns>
        private FactorySrmResult IsEmailValid()
        {
            FactorySrmResult result = FactorySrmResult.BSAPP_DATAVALIDATION_USER_INVALID_EMAIL;
            AksEditUserForm form = _managedForm as AksEditUserForm;
            // The check fails unless the regex helper reports a match against its e-mail pattern.
            if ((null != form) && (AksRegExPatterns.IsRegExMatch(
                form.Email, AksRegExPatterns.RegExPattern.ValidEmailAddress, true)))
            {
                result = FactorySrmResult.BSAPP_DATAVALIDATION_USER_OK;
            }
            return result;
        }


        /// <summary>
        /// Проверка введенных данных в форму о пользователе
        /// </summary>
        /// <param name="form">Форма для проверки данных</param>
        /// <param name="userType">Тип пользователя для проверки</param>
        /// <returns>Результат проверки</returns>
        private FactorySrmResult ValidateDataInForm(AksEditUserForm form, UserType userType)
        {
            // роли есть?
            FactorySrmResult result = IsRolesInFormValid(form);
            // пакеты есть?
            // для пользователя канала распространения не требуется проверять наличие выбранных пакетов
            if ((userType == UserType.System) && (result == FactorySrmResult.BSAPP_DATAVALIDATION_USER_OK))
            {
                // Batches are checked only for system users and only after roles passed. A channel
                // user skips this step.
                result = IsBatchesInFormValid(form);
            }
            // информация о имени корректна?
            if (result == FactorySrmResult.BSAPP_DATAVALIDATION_USER_OK)
            {
                // Each later check runs only while the result is still OK, so the first failure is
                // kept.
                result = IsUserFullnameValid();
            }
            // информация о пароле корректна?
            if (result == FactorySrmResult.BSAPP_DATAVALIDATION_USER_OK)
            {
                result = IsUserPasswordValid();
            }

            // информация об электронной почте корректна?
            if (result == FactorySrmResult.BSAPP_DATAVALIDATION_USER_OK)
            {
                result = IsEmailValid();
            }

            // The order is roles, batches, name, password, e-mail. Example: no roles checked and
            // an empty e-mail give the no-roles result, and the e-mail is never tested.
            return result;
        }
        #endregion

        #region Обработчики диалоговых окон и кнопок
        /// <summary>
        /// Обработчик для создания нового пользователя
        /// </summary>
        /// <param name="sender">Отправитель события</param>
        /// <param name="e">Данные события</param>
        private void FormCreateNewOkButtonClick(object sender, CancelEventArgs e)
        {
            string resourceTitle = GetResourcesString(HaspSrmStringID.USERS_Title_Create_User);
            string resourceError = GetResourcesString(HaspSrmStringID.USERS_Create_User_Error);
            AksEditUserForm form = _managedForm as AksEditUserForm;
            if (null != form)
            {
                // Cancel is set first so that every early exit and every failure leaves the OK
                // cancelled. Only full success clears it.
                e.Cancel = true;
                IUser user = _appContext.ContextInfo.HaspSrmDB.HaspGetNewUser();
                if (null != user)
                {
                    // In create mode the form values are copied into the fresh user before
                    // validation. The backup taken inside is of a blank user.
                    UpdateUserDataByForm(user);

                    // для системного пользователя проверяем существование выбранных пакетов
                    // Для пользователя канала распространения информации о пакетах не требуется
                    UserType userType = (form.IsDCUser() ? UserType.DistributionChannel : UserType.System);
                    // The type is worked out again here from the form mode, so validation and the
                    // batch step agree on it.
                    FactorySrmResult result = ValidateDataInForm(form, userType);
                    if (result == FactorySrmResult.BSAPP_DATAVALIDATION_USER_OK)
                    {
                        // информация в норме, пробуем записать ее на сервер
                        FdbReturnCode fdsResult = UpdateUserRolesDataByForm(form, ref user);
                        // Roles are attached before batches, and both before the insert. A channel
                        // user skips the batch step.
                        if ((FdbReturnCode.HASP_STATUS_OK == fdsResult) && (!form.IsDCUser()))
                        {
                            // системному пользователю пакеты нужно указывать
                            fdsResult = UpdateUserBatchesDataByForm(form, ref user);
                        }

                        if (FdbReturnCode.HASP_STATUS_OK == fdsResult)
                        {
                            // The insert is the only call that sends the new user. If adding roles
                            // or batches returned an error, the insert is not made.
                            fdsResult = _appContext.ContextInfo.HaspSrmDB.HaspInsertUser(ref user);
                        }

                        if (FdbReturnCode.HASP_STATUS_OK == fdsResult)
                        {
                            // все добавлено, закрываем диалоговую форму
                            e.Cancel = false;
                        }
                        else
                        {
                            // информация на сервер не попала - сообщаем об ошибке
                            result = FactorySrmResultMapper.Translate(fdsResult);

                            // Дополнительная обработка ошибки: если пользователь уже существует, возвращаем сообщение
                            if (FactorySrmResult.BSAPP_FDB_SERVER_PARAMETER_NOT_UNIQUE == result)
                            {
                                // A not-unique parameter from the server is reported as the
                                // user-already-exists result.
                                result = FactorySrmResult.BSAPP_USER_ALLREADY_EXISTS;
                            }

                            ShowErrorMsg(result, resourceTitle, resourceError);
                        }
                    }
                    else
                    {
                        // информация не корректна - сообщаем об ошибке
                        ShowErrorMsg(result, resourceTitle, resourceError);
                    }
                }
            }
        }

        /// <summary>
        /// Обработчик для редактирования пользователя
        /// </summary>
        /// <param name="sender">Отправитель события</param>
        /// <param name="e">Данные события</param>
        private void FormEditOkButtonClick(object sender, CancelEventArgs e)
        {
            string resourceTitle = GetResourcesString(HaspSrmStringID.USERS_Title_Edit_User);
            string resourceError = GetResourcesString(HaspSrmStringID.USERS_Edit_User_Error);
            string resourceErrorEx = GetResourcesString(HaspSrmStringID.USERS_Edit_User_Error_Ex);
            AksEditUserForm form = _managedForm as AksEditUserForm;
            if (null != form)
            {
                e.Cancel = true;
                if (null != _editedUser)
                {
                    // Validation reads only the form, so a rejected form leaves the edited user
                    // object unchanged.
                    UserType userType = (form.IsDCUser() ? UserType.DistributionChannel : UserType.System);
                    // для системного пользователя проверяем существование выбранных пакетов
                    // Для пользователя канала распространения информации о пакетах не требуется
                    FactorySrmResult result = ValidateDataInForm(form, userType);
                    if (result == FactorySrmResult.BSAPP_DATAVALIDATION_USER_OK)
                    {
                        // This call first saves the user's current plain fields into the backup,
                        // then copies the form values in.
                        UpdateUserDataByForm(_editedUser);
                        // The begin call must succeed before any role or batch is added to the
                        // user.
                        FdbReturnCode fdsResult = _appContext.ContextInfo.HaspSrmDB.HaspBeginUpdateUser(ref _editedUser);
                        if (FdbReturnCode.HASP_STATUS_OK == fdsResult)
                        {
                            // информация в норме, пробуем записать ее на сервер
                            fdsResult = UpdateUserRolesDataByForm(form, ref _editedUser);
                        }
                        // When an earlier step failed, the status is not OK, so the batch step and
                        // the final update are skipped.
                        if ((FdbReturnCode.HASP_STATUS_OK == fdsResult) && (!form.IsDCUser()))
                        {
                            // системному пользователю пакеты нужно указывать
                            fdsResult = UpdateUserBatchesDataByForm(form, ref _editedUser);
                        }
                        if (FdbReturnCode.HASP_STATUS_OK == fdsResult)
                        {
                            fdsResult = _appContext.ContextInfo.HaspSrmDB.HaspUpdateUser(ref _editedUser);
                            if (FdbReturnCode.HASP_STATUS_OK != fdsResult)
                            {
                                // When the update fails, the end call is made with the same user.
                                _appContext.ContextInfo.HaspSrmDB.HaspEndUpdateUser(ref _editedUser);
                            }
                        }

                        if (FdbReturnCode.HASP_STATUS_OK == fdsResult)
                        {
                            // все добавлено, закрываем диалоговую форму
                            e.Cancel = false;
                        }
                        else
                        {
                            // информация на сервер не попала - сообщаем об ошибке
                            UpdateUserDataByBackup(_editedUser);

                            result = FactorySrmResultMapper.Translate(fdsResult);

                            // Дополнительная обработка ошибки: если пользователь уже существует, возвращаем сообщение
                            if (FactorySrmResult.BSAPP_FDB_SERVER_PARAMETER_IS_NOT_UNIQUE == result)
                            {
                                result = FactorySrmResult.BSAPP_USER_ALLREADY_EXISTS;
                            }

                            // Edit errors use the extended format string, filled with the restored
                            // user name and the text for the mapped error code.
                            string name = FactorySrmResultMapper.ErrorMessage(result);
                            string errorString = string.Format(resourceErrorEx, _editedUser.UserName, name);
                            ShowErrorMsg(result, resourceTitle, errorString);
                        }
                    }
                    else
                    {
                        // информация не корректна - сообщаем об ошибке
                        ShowErrorMsg(result, resourceTitle, resourceError);
                    }
                }
            }
        }
        #endregion
    }
}
